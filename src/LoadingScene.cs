/*
 * Initialises or reactivates the Facebook SDK, then loads the Menu scene in the background while a
 * clipped bar sprite widens with load progress.
 */
using UnityEngine;
using System.Collections;
using Facebook;

public class LoadingScene : MonoBehaviour {

	public tk2dClippedSprite _bar;
	// Use this for initialization
	void Start () {
		if (FB.IsInitialized) {
			FB.ActivateApp();
		} else {
			//Handle FB.Init
			FB.Init(OnInitComplete, OnHideUnity);
		}
		StartCoroutine("Loading");
	}

	private void OnInitComplete()
	{
		FB.ActivateApp();
	}
	
	private void OnHideUnity(bool isGameShown)
	{
		Debug.Log("Is game showing? " + isGameShown);
	}

	private IEnumerator Loading()
	{
		AsyncOperation async1 = Application.LoadLevelAsync("Menu");
		while(!async1.isDone)
		{
			// An x of progress-1 keeps the rect's right edge at the loaded fraction; at progress
			// 0.4 the rect spans -0.6 to 0.4.
			_bar.ClipRect = new Rect(async1.progress-1,0,1,1);
			yield return async1.isDone;
		}

	}

	// Update is called once per frame
	void Update () {
	
	}
}
