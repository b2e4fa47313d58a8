// Stand-in for the EasyTouch input plug-in: its two static touch events, and Touch, with which the
// host sends a player's touch on an object.
using UnityEngine;

public class Gesture {
	public GameObject pickedObject;
}

public class EasyTouch {
	public delegate void TouchStartHandler(Gesture gesture);
	public delegate void SimpleTapHandler(Gesture gesture);
	public static event TouchStartHandler On_TouchStart;
	public static event SimpleTapHandler On_SimpleTap;

	// Not a plug-in API: a finger touches the picked object and lifts at once.
	public static void Touch(GameObject pickedObject) {
		Gesture gesture = new Gesture { pickedObject = pickedObject };
		if (On_TouchStart != null)
			On_TouchStart(gesture);
		if (On_SimpleTap != null)
			On_SimpleTap(gesture);
	}
}
