/*
 * On a click, plays a button sound and starts a random looping Spine animation, picked from the
 * arrNameAnim row chosen by index.
 */
using UnityEngine;
using Spine;
public class TouchHeroesUpgrade : MonoBehaviour {
	public int index;
	SkeletonAnimation anim;
	/// <summary>
	/// Each name must match an animation in that hero's skeleton data; rows differ in length.
	/// </summary>
	string[][] arrNameAnim = new string[][] {
		new string[]{"Dung im", "lose", "Attack1", "smile"},//prince
		new string[]{"dung im", "attack1", "attack 2"},//wind
		new string[]{"dung im", "attack 1", "attack 2"},//eare
		new string[]{"dung im", "attack", "win"},//drow
		new string[]{"dung im", "lose", "attack 2", "attack 1", "win"},//Gorgio
		new string[]{"dung im", "attack", "lose", "attack2", "win"},//Spirit
		new string[]{"dung im", "attack", "lose", "until", "win"},//Lina
		new string[]{"dung im", "attack", "lose", "ulti", "win"},//Pan
		new string[]{"dung im", "attack", "lose", "ulti", "win"},//Nyx
		new string[]{"tini_dung im", "tini_attack", "tini_ulti_1", "tini_win"}//Tiny
	};

	// Use this for initialization
	void Start () {
		anim = GetComponent<SkeletonAnimation>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void ChangeSkin() {
		AudioController.Play("ButtonTouchOn");
		// Random.Range with int bounds excludes the maximum, so a four-name row yields 0 to 3.
		int animIndex = Random.Range(0, arrNameAnim[index].Length);
		for (int i = 0; i < arrNameAnim[index].Length; i++) {

			// Resetting to the setup pose keeps bone poses from the previous animation out of the
			// new one.
			GetComponent<SkeletonAnimation>().skeleton.SetToSetupPose();
			GetComponent<SkeletonAnimation>().state.SetAnimation(0, arrNameAnim[index][animIndex], true);
		}
	}
	void OnMouseDown() {
		ChangeSkin();
	}
	
}
