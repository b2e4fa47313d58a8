/*
 * Starts the menu music, and on the first touch after Start switches to the SelectLevel scene and
 * plays a button sound.
 */
using UnityEngine;

public class MenuController : MonoBehaviour {
	public GameObject touchTxt;

	private bool isStart;
	// Use this for initialization
	void Start () {
		AudioController.PlayMusic ("MenuBG");
		isStart = true;
	}

	void ChangeScale(Vector3 value)
	{
		transform.localScale = value;
	}
	
	#region EVENT FUNCTION
	void OnEnable(){
		EasyTouch.On_TouchStart += TouchMenu;

	}
	void OnDisable(){
		EasyTouch.On_TouchStart -= TouchMenu;
	}
	
	void TouchMenu(Gesture gesture)
	{
		if (isStart) {
			Application.LoadLevel ("SelectLevel");
			AudioController.PlayMusic ("ButtonTouchOn");
			// Unsubscribing at once stops further touches from calling LoadLevel again before
			// OnDisable runs.
			EasyTouch.On_TouchStart -= TouchMenu;
		}
	}

	#endregion
	// Update is called once per frame
	void Update () {
	
	}
}
