using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class SaveLocalGame : MonoBehaviour {
	public static bool isPur;
	public static ObscuredInt _goldGame;
	public static ObscuredInt _gemGame;
	// Level of each of the ten heroes; 6 is maxed.
	public static int[] arrTowerLevel = new int[10];
}
