using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class SelectMapController : MonoBehaviour {
	// Hero slots picked for the level, 0 = not picked; slots 1-9 and 11 are the ten heroes.
	public static ObscuredInt[] arrSelectHeroes = new ObscuredInt[12];
	public static bool isBoss;
	public static bool isEndless;
	public static bool isHard;
	// Counts from 1.
	public static ObscuredInt levelSelected = 1;
	// Stars earned per level, level 1 at index 0.
	public static int[] arrStarEasy = new int[20];
	public static int[] arrStarHard = new int[20];
}
