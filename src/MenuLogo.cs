using UnityEngine;

public class MenuLogo : MonoBehaviour {
	
	void Start () {
		// Subscribed once in Start and removed in OnDestroy, so it stays through a disable and enable.
		GetComponent<SkeletonAnimation>().state.Complete += CompleteSkill;
	}

	void OnDestroy()
	{
		GetComponent<SkeletonAnimation>().state.Complete -= CompleteSkill;
	}

	void CompleteSkill(Spine.AnimationState state, int trackIndex, int count)
	{
		// Switches to looping "run 2" once "run 1" completes.
		if(state.ToString() == "run 1")
		{
			GetComponent<SkeletonAnimation>().state.SetAnimation(0,"run 2",true);
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
