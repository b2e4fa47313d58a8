// The start: plays the engine's part on the stand-ins, screen by screen, in the order a player meets
// them, sending the touches and button presses a player would and printing what the game does.
using System;
using UnityEngine;

public static class Program {
	public static void Main() {
		Console.WriteLine("== Loading");
		LoadingScene loading = Screens.Loading();
		while (!Application.loadedLevels.Contains("Menu")) {
			EngineLoop.Step();
			Console.WriteLine("bar clip: " + loading._bar.ClipRect);
		}
		Console.WriteLine("Facebook initialised: " + Facebook.FB.IsInitialized);
		// UnloadScene destroys every live object, so the next screen's scripts run alone;
		// destroyed objects then compare equal to null, while prefabs kept out of the scene by
		// AsPrefab are never destroyed.
		EngineLoop.UnloadScene();

		Console.WriteLine("== Menu");
		var menu = Screens.Menu();
		// The first frame runs Start on each new script before any Update, so the logo's
		// SkeletonAnimation sets its track to "run 1" here.
		EngineLoop.Step();
		Console.WriteLine("logo: " + menu.logo.state);
		// Each Touch raises On_TouchStart and then On_SimpleTap once, each for every handler
		// subscribed at that moment.
		EasyTouch.Touch(menu.menu.touchTxt);
		EasyTouch.Touch(menu.menu.touchTxt);
		Console.WriteLine("levels loaded: " + string.Join(", ", Application.loadedLevels));
		Steps(40);
		Console.WriteLine("logo: " + menu.logo.state + (menu.logo.state.loop ? ", looping" : ""));
		EngineLoop.UnloadScene();

		Console.WriteLine("== Upgrade screen");
		var upgrade = Screens.Upgrade();
		EngineLoop.Step();
		ShopController shop = upgrade.shop;
		Console.WriteLine("diamond prices: " + string.Join(" ", shop.txt10000Diamons.text, shop.txt25000Diamons.text, shop.txt60000Diamons.text, shop.txt150000Diamons.text, shop.txt350000Diamons.text));
		Console.WriteLine("stone prices: " + string.Join(" ", shop.txt5Stones.text, shop.txt12Stones.text, shop.txt25Stones.text, shop.txt60Stones.text, shop.txt150Stones.text));
		// SendMessage finds OnMouseDown by reflection on every component of the hero, private ones
		// too, and calls it with no arguments.
		upgrade.hero.gameObject.SendMessage("OnMouseDown");
		Console.WriteLine("hero tapped, plays: " + upgrade.hero.GetComponent<SkeletonAnimation>().state);
		shop.BuyDiamon1();
		ShopController.BuyMax(3);
		Console.WriteLine("unpaid purchases: gold " + SaveLocalGame._goldGame + ", hero 3 level " + SaveLocalGame.arrTowerLevel[3]);
		shop.CloseShop();
		Console.WriteLine("shop shown: " + shop.Shop.activeSelf);
		EngineLoop.UnloadScene();

		Console.WriteLine("== Battle");
		// Gold 500 and slots 1, 3 and 11, so three heroes are picked and the three-anchor layout
		// is the one in play.
		var battle = Screens.Battle(500, 1, 3, 11);
		EngineLoop.Step();
		EasyTouch.Touch(battle.enemy);
		EngineLoop.Step();
		Console.WriteLine("target: " + TowerManager._target.name + ", icon at " + battle.manager._targetIcon.transform.position);
		EasyTouch.Touch(battle.background);
		EngineLoop.Step();
		Console.WriteLine("target cleared, icon at " + battle.manager._targetIcon.transform.position);
		EasyTouch.Touch(battle.spot);
		EngineLoop.Step();
		// labels[2] is the layout built for n = 3, whose anchors sit at local x -60, 0 and 60 (60k
		// - 30 * 2).
		Transform layout = battle.label.labels[2].transform;
		Console.Write("buy label at " + battle.label.transform.position + " with");
		for (int i = 0; i < layout.childCount; i++)
			Console.Write(" " + layout.GetChild(i).gameObject.name);
		Console.WriteLine();
		battle.manager.BuyTower3();
		EasyTouch.Touch(battle.spot);
		// The hero prefabs were taken out of the scene by AsPrefab, so only a clone placed in the
		// scene can be found by its Tower tag.
		GameObject hero = GameObject.FindGameObjectWithTag("Tower");
		Console.WriteLine("placed " + hero.name + " at " + hero.transform.position + ", gold " + GamePlayManager.golds + ", label at " + battle.label.transform.position);
		// Two upgrades take currentSkin from 0 to 2, the last skin, so the third panel shows the
		// upgrade price as max.
		for (int upgrades = 0; upgrades < 2; upgrades++) {
			TapAndShowPanel(hero, battle.panel);
			battle.panel.Upgrade();
			Steps(10);
			Console.WriteLine("upgraded: skin " + hero.GetComponent<Tower>().currentSkin + ", gold " + GamePlayManager.golds);
		}
		TapAndShowPanel(hero, battle.panel);
		battle.panel.Sell();
		Steps(10);
		Console.WriteLine("sold: gold " + GamePlayManager.golds + ", hero removed " + (hero == null));
		EasyTouch.Touch(battle.spot);
		battle.manager.BuyTower11();
		Console.WriteLine("bought the slot 11 hero: gold " + GamePlayManager.golds);
		battle.manager.BuyTower1();
		Console.WriteLine("buy with too little gold: gold " + GamePlayManager.golds);
		EngineLoop.UnloadScene();

		Console.WriteLine("== Win");
		SelectMapController.levelSelected = 1;
		// levelSelected counts from 1, so level 1's stars are at index 0.
		SelectMapController.arrStarEasy[0] = 2;
		WinStars[] stars = Screens.Win();
		Screens.PlayStars(stars);
		foreach (WinStars star in stars)
			Console.WriteLine("star " + star.index + " shown: " + star.GetComponent<Animator>().enabled);
		EngineLoop.UnloadScene();

		Console.WriteLine("== tk2dAnimationAdapter");
		var adapter = Screens.Adapter();
		EngineLoop.Step();
		adapter.sprite.color = new Color(1f, 0.5f, 0.5f);
		Steps(2);
		Console.WriteLine("sprite builds after a color change and a still frame: " + adapter.sprite.buildCount);
		adapter.textAdapter.textColor = new Color(0f, 1f, 0f);
		adapter.textAdapter.textScale = new Vector3(2f, 2f, 1f);
		EngineLoop.Step();
		Console.WriteLine("text: " + adapter.text.color + " " + adapter.text.scale + ", commits " + adapter.text.commitCount);
		EngineLoop.UnloadScene();
	}

	/// <summary>
	/// Each frame uses Step's default of 1/30 s.
	/// </summary>
	static void Steps(int frames) {
		for (int i = 0; i < frames; i++)
			EngineLoop.Step();
	}

	/// <summary>
	/// The one Step after the touch lets the panel's scripts run before its texts are read; an
	/// empty upgrade price is printed as "max".
	/// </summary>
	static void TapAndShowPanel(GameObject hero, UpgradePanel panel) {
		EasyTouch.Touch(hero);
		EngineLoop.Step();
		Console.WriteLine("panel: upgrade " + (panel.priceUpgradeTxt.text == string.Empty ? "max" : panel.priceUpgradeTxt.text) + ", sell " + panel.priceSellTxt.text + ", button " + panel.btnUpgrade.GetComponent<tk2dSprite>().spriteName);
	}
}
