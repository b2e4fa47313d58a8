using UnityEngine;

public class MenuLogo : MonoBehaviour {
	
	void Start () {
		// Subscribed in Start but removed in OnDisable, so after being enabled again the handler
		// is not subscribed.
		GetComponent<SkeletonAnimation>().state.Complete += CompleteSkill;
	}

	void OnDisable()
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
