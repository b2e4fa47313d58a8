using UnityEngine;

public class UpgradeManager : MonoBehaviour {
	public tk2dTextMesh levelTxt;

	// Shows the hero's saved level.
	public void GetInforHero(int hero) {
		levelTxt.text = SaveLocalGame.arrTowerLevel[hero] + string.Empty;
	}
}
