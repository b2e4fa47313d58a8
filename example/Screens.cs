// The engine's part for each screen: the objects its scene would hold, with their fields set as the
// scene would. What happens next is the game's own classes' work.
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

/// <summary>
/// Builds each screen's objects and returns the ones the host needs to drive or inspect.
/// </summary>
public static class Screens {
	// The store console's prices of the products whose prices the shop reads.
	public static readonly Dictionary<string, string> StoreCatalogue = new Dictionary<string, string> {
		{ ShopController._10000Diamon, "$0.99" }, { ShopController._25000Diamon, "$1.99" },
		{ ShopController._60000Diamon, "$4.99" }, { ShopController._150000Diamon, "$9.99" },
		{ ShopController._350000Diamon, "$19.99" }, { ShopController._5stones, "$0.99" },
		{ ShopController._12stones, "$1.99" }, { ShopController._25stones, "$3.99" },
		{ ShopController._60stones, "$7.99" }, { ShopController._150stones, "$17.99" },
		{ ShopController.max_pri, "$14.99" }, { ShopController.max_yur, "$9.99" },
		{ ShopController.max_pan, "$14.99" }, { ShopController.max_dro, "$9.99" },
		{ ShopController.max_ear, "$14.99" }, { ShopController.max_win, "$19.99" },
		{ ShopController.max_gor, "$14.99" }, { ShopController.max_sla, "$19.99" },
		{ ShopController.max_nvm, "$29.99" }, { ShopController.max_tiny, "$24.99" }
	};

	/// <summary>
	/// A new object holding only a text mesh, named after the field it fills.
	/// </summary>
	static tk2dTextMesh Text(string name) {
		return new GameObject(name).AddComponent<tk2dTextMesh>();
	}

	/// <summary>
	/// The default tag matches the one a new GameObject already has.
	/// </summary>
	static GameObject At(string name, Vector3 position, string tag = "Untagged") {
		GameObject go = new GameObject(name) { tag = tag };
		go.transform.position = position;
		return go;
	}

	public static LoadingScene Loading() {
		LoadingScene scene = new GameObject("LoadingScene").AddComponent<LoadingScene>();
		scene._bar = new GameObject("bar").AddComponent<tk2dClippedSprite>();
		return scene;
	}

	/// <summary>
	/// The logo's loop stays false, so once Start sets "run 1" it completes a single time.
	/// </summary>
	public static (MenuController menu, SkeletonAnimation logo) Menu() {
		MenuController menu = new GameObject("MenuController").AddComponent<MenuController>();
		menu.touchTxt = new GameObject("touchTxt");
		SkeletonAnimation logo = new GameObject("Logo").AddComponent<SkeletonAnimation>();
		logo.AnimationName = "run 1";
		logo.gameObject.AddComponent<MenuLogo>();
		return (menu, logo);
	}

	// The hero upgrade screen: a showcase hero, the shop, and the upgrade manager. The billing
	// plug-in starts fresh with the store's catalogue, as at the app's start.
	public static (TouchHeroesUpgrade hero, ShopController shop, UpgradeManager manager) Upgrade() {
		// A fresh store drops any listeners and purchases left from earlier screens and keeps pays
		// false.
		SA_Singleton<AndroidInAppPurchaseManager>.instance = new AndroidInAppPurchaseManager { catalogue = StoreCatalogue };
		SkeletonAnimation anim = new GameObject("Gorgio").AddComponent<SkeletonAnimation>();
		anim.AnimationName = "dung im";
		// Looping makes the idle animation complete again each second of frame time.
		anim.loop = true;
		TouchHeroesUpgrade hero = anim.gameObject.AddComponent<TouchHeroesUpgrade>();
		hero.index = 4;
		ShopController shop = new GameObject("ShopController").AddComponent<ShopController>();
		shop.Shop = new GameObject("Shop");
		shop.txt10000Diamons = Text("txt10000Diamons");
		shop.txt25000Diamons = Text("txt25000Diamons");
		shop.txt60000Diamons = Text("txt60000Diamons");
		shop.txt150000Diamons = Text("txt150000Diamons");
		shop.txt350000Diamons = Text("txt350000Diamons");
		shop.txt5Stones = Text("txt5Stones");
		shop.txt12Stones = Text("txt12Stones");
		shop.txt25Stones = Text("txt25Stones");
		shop.txt60Stones = Text("txt60Stones");
		shop.txt150Stones = Text("txt150Stones");
		// The tag is set before AddComponent, which calls Awake and OnEnable at once on an active
		// object.
		UpgradeManager manager = new GameObject("UpgradeManager") { tag = "Manager" }.AddComponent<UpgradeManager>();
		// Fields set after AddComponent are seen only from Start, on the first Step, and not by
		// Awake.
		manager.levelTxt = Text("levelTxt");
		return (hero, shop, manager);
	}

	// A level with the hero slots picked on the level select screen and its starting gold.
	public static (TowerManager manager, UpgradePanel panel, TowerLabel label, GameObject spot, GameObject enemy, GameObject props, GameObject background) Battle(int gold, params int[] pickedSlots) {
		// A fresh array of twelve, all zero, so only the slots given here are picked.
		SelectMapController.arrSelectHeroes = new ObscuredInt[12];
		foreach (int slot in pickedSlots)
			SelectMapController.arrSelectHeroes[slot] = 1;
		GamePlayManager.golds = gold;

		GameObject[] heroes = new GameObject[10], icons = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			// Out of the scene, the prefabs' scripts never run in Step, but the prefabs stay
			// active, so their clones come out active too.
			heroes[i] = EngineLoop.AsPrefab(new GameObject("hero" + i) { tag = "Tower" });
			heroes[i].transform.position = new Vector3(0, 0, i);
			Tower tower = heroes[i].AddComponent<Tower>();
			// i 0 to 8 gives types 0 to 8, and i = 9 gives type 10, the slot 11 hero.
			tower.type = i < 9 ? i : 10;
			// Hero 0 costs 50, sells for 25 and has range 150; hero 9 costs 140, sells for 70 and
			// has range 285.
			tower.firstPrice = 50 + 10 * i;
			tower.sellPrice = 25 + 5 * i;
			tower.atkRange = 150 + 15 * i;
			icons[i] = EngineLoop.AsPrefab(new GameObject("icon" + i));
			icons[i].AddComponent<tk2dSprite>();
		}

		// One layout of buy buttons for each number of picked heroes.
		TowerLabel label = At("TowerLabel", new Vector3(-1800, 0, 1)).AddComponent<TowerLabel>();
		label.labels = new GameObject[5];
		for (int n = 1; n <= 5; n++) {
			GameObject layout = new GameObject("label" + n);
			// The layout is inactive before its TowerLabelBuy is added, so that script's Awake and
			// OnEnable wait until the layout is shown.
			layout.SetActive(false);
			// Parenting keeps the world position, so the layout stays at the origin with local
			// position (1800, 0, -1).
			layout.transform.parent = label.transform;
			TowerLabelBuy buy = layout.AddComponent<TowerLabelBuy>();
			buy.type = n;
			buy.arrSelectTower = icons;
			buy.arrLocalTower = new GameObject[n];
			for (int k = 0; k < n; k++) {
				buy.arrLocalTower[k] = new GameObject("anchor" + k);
				buy.arrLocalTower[k].transform.parent = layout.transform;
				// Set after parenting, so the position is relative to the layout; the n anchors
				// are spaced 60 apart around its centre.
				buy.arrLocalTower[k].transform.localPosition = new Vector3(60 * k - 30 * (n - 1), 0, 0);
			}
			label.labels[n - 1] = layout;
		}

		UpgradePanel panel = At("UpgradePanel", new Vector3(-1800, 100, 0)).AddComponent<UpgradePanel>();
		panel.gameObject.AddComponent<tk2dSprite>();
		panel.btnUpgrade = new GameObject("btnUpgrade");
		panel.btnSell = new GameObject("btnSell");
		// Both buttons become children of the panel, each with a sprite and a collider.
		foreach (GameObject button in new[] { panel.btnUpgrade, panel.btnSell }) {
			button.transform.parent = panel.transform;
			button.AddComponent<tk2dSprite>();
			button.AddComponent<BoxCollider2D>();
		}
		panel.priceUpgradeTxt = Text("priceUpgradeTxt");
		panel.priceSellTxt = Text("priceSellTxt");

		// The manager wakes with empty fields; the prefabs, label, panel and target icon set next
		// are seen from its Start on.
		TowerManager manager = new GameObject("TowerManager").AddComponent<TowerManager>();
		manager.buyLabel = label.gameObject;
		manager.towers = heroes;
		manager.updatePanel = panel.gameObject;
		manager._targetIcon = new GameObject("targetIcon");

		GameObject spot = At("BuildSpot", new Vector3(100, 270, 0), "Build");
		// The spot keeps a renderer, switched off at the start.
		spot.AddComponent<MeshRenderer>().enabled = false;
		return (manager, panel, label, spot, At("Enemy", new Vector3(300, 120, 0), "Enemy"), At("Barrel", new Vector3(-200, -50, 0), "Props"), At("Background", new Vector3(0, 0, 10), "BG"));
	}

	// The win screen's three stars; the first one's animation runs as the screen opens.
	public static WinStars[] Win() {
		WinStars[] stars = new WinStars[3];
		// Built from the last star back to the first, so each star's nextStar is already made;
		// star 3 has no next star.
		for (int i = 2; i >= 0; i--) {
			GameObject star = new GameObject("star" + (i + 1));
			star.AddComponent<Animator>().enabled = i == 0;
			stars[i] = star.AddComponent<WinStars>();
			stars[i].index = i + 1;
			stars[i].nextStar = i < 2 ? stars[i + 1].gameObject : null;
		}
		return stars;
	}

	// The stars' animation clips: each one that runs ends with the event nextStarAnim.
	public static void PlayStars(WinStars[] stars) {
		// Each Animator is checked only when the loop reaches it, so a star that an earlier star's
		// handler enables is sent the event in the same call.
		foreach (WinStars star in stars)
			if (star.GetComponent<Animator>().enabled)
				star.gameObject.SendMessage("nextStarAnim");
	}

	// A sprite and a text mesh, each with a tk2dAnimationAdapter that an animation drives.
	public static (tk2dSprite sprite, tk2dTextMesh text, tk2dAnimationAdapter textAdapter) Adapter() {
		// The sprite and the text mesh sit on separate objects, each with its own adapter, and
		// only the text's adapter is returned.
		tk2dSprite sprite = new GameObject("sprite").AddComponent<tk2dSprite>();
		sprite.gameObject.AddComponent<tk2dAnimationAdapter>();
		tk2dTextMesh text = Text("text");
		return (sprite, text, text.gameObject.AddComponent<tk2dAnimationAdapter>());
	}
}
