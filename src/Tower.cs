using UnityEngine;

public class Tower : MonoBehaviour {
	// Heroes of slots 1-9 are types 0-8; the hero of slot 11 is type 10.
	public int type;
	// 0 to 2; 2 is the last skin.
	public int currentSkin;
	public float atkRange;
	public int firstPrice;
	public int sellPrice;
	// For each hero type, the CSVReader key of each skin's price.
	public string[][] arrHeroes = new string[][] {
		new string[]{"hero0_0", "hero0_1", "hero0_2"},
		new string[]{"hero1_0", "hero1_1", "hero1_2"},
		new string[]{"hero2_0", "hero2_1", "hero2_2"},
		new string[]{"hero3_0", "hero3_1", "hero3_2"},
		new string[]{"hero4_0", "hero4_1", "hero4_2"},
		new string[]{"hero5_0", "hero5_1", "hero5_2"},
		new string[]{"hero6_0", "hero6_1", "hero6_2"},
		new string[]{"hero7_0", "hero7_1", "hero7_2"},
		new string[]{"hero8_0", "hero8_1", "hero8_2"}
	};

	public void UpgradeTower() {
		currentSkin++;
	}

	public void DestroyThis() {
		Destroy(gameObject);
	}
}
