using UnityEngine;

public class GamePlayManager : MonoBehaviour {
	// Gold of the battle in progress.
	public static int golds;
}
