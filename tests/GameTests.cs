// A test for each thing the game does, through the screens as the example builds them, with the
// rules and error paths it rests on. The game keeps static state, so the tests run one at a time.
using System;
using System.Collections.Generic;
using System.IO;
using Facebook;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Exercises each screen of the game by building it with Screens, stepping EngineLoop frames and
/// acting through EasyTouch, SendMessage or button methods. It then checks the results: loaded
/// levels, text fields, sprite names, gold, gems, tower levels and the tapped target. xUnit makes a
/// new instance for each test. The constructor resets the statics it lists before every test, and
/// the assembly attribute keeps tests from overlapping on that shared static state. Console output
/// is captured so music, audio and Facebook calls can be checked as logged text.
/// </summary>
public class GameTests {
	/// <summary>
	/// Receives everything written to Console during one test, so assertions can search its text
	/// for names such as "Music: MenuBG".
	/// </summary>
	readonly StringWriter output = new StringWriter();

	// A fresh process: no scene, no loaded levels, the game's statics as at start.
	public GameTests() {
		// The previous test's scene is unloaded before the statics are cleared.
		EngineLoop.UnloadScene();
		// Cleared so that tests comparing loadedLevels to a whole array see only their own loads.
		Application.loadedLevels.Clear();
		ShopController.inited = false;
		TowerManager._target = null;
		SaveLocalGame._goldGame = 0;
		SaveLocalGame._gemGame = 0;
		// Ten zeros, so that index 3 starts at level 0 rather than keeping an earlier BuyMax
		// result.
		SaveLocalGame.arrTowerLevel = new int[10];
		SelectMapController.isBoss = SelectMapController.isEndless = SelectMapController.isHard = false;
		// Each test instance has its own writer, so earlier logs cannot satisfy a Contains check.
		Console.SetOut(output);
	}

	/// <summary>
	/// Runs the given number of frames in order; zero or a negative count runs none.
	/// </summary>
	static void Steps(int frames) {
		for (int i = 0; i < frames; i++)
			EngineLoop.Step();
	}

	[Fact]
	public void LoadingInitialisesFacebookAndFillsTheBarUntilTheMenuLoads() {
		LoadingScene loading = Screens.Loading();
		List<float> clips = new List<float>();
		// Capped at ten frames and stopped as soon as Menu is loaded; the bar's clip x is read
		// after each step.
		for (int frame = 0; frame < 10 && !Application.loadedLevels.Contains("Menu"); frame++) {
			EngineLoop.Step();
			clips.Add(loading._bar.ClipRect.x);
		}
		Assert.True(FB.IsInitialized);
		Assert.Contains("FB.ActivateApp", output.ToString());
		// Four readings rising by 0.25 from -1 mean Menu was loaded by the fourth step, which
		// ended the loop.
		Assert.Equal(new[] { -1f, -0.75f, -0.5f, -0.25f }, clips);
		Assert.Equal(new[] { "Menu" }, Application.loadedLevels);
	}

	[Fact]
	public void MenuPlaysMusicAndTheFirstTouchAloneLoadsLevelSelect() {
		var menu = Screens.Menu();
		EngineLoop.Step();
		Assert.Contains("Music: MenuBG", output.ToString());
		EasyTouch.Touch(menu.menu.touchTxt);
		// The second touch must load nothing, since loadedLevels holds a single "SelectLevel".
		EasyTouch.Touch(menu.menu.touchTxt);
		Assert.Equal(new[] { "SelectLevel" }, Application.loadedLevels);
	}

	[Fact]
	public void MenuLogoLoopsRun2OnceRun1Completes() {
		SkeletonAnimation logo = Screens.Menu().logo;
		EngineLoop.Step();
		Assert.Equal("run 1", logo.state.ToString());
		// Forty frames give "run 1" time to finish before the looping "run 2" is checked.
		Steps(40);
		Assert.Equal("run 2", logo.state.ToString());
		Assert.True(logo.state.loop);
	}

	[Fact]
	public void TappedHeroLoopsOneOfItsOwnAnimations() {
		TouchHeroesUpgrade hero = Screens.Upgrade().hero;
		EngineLoop.Step();
		hero.gameObject.SendMessage("OnMouseDown");
		Spine.AnimationState state = hero.GetComponent<SkeletonAnimation>().state;
		// The hero may pick any of these five names, so only membership and looping are asserted.
		Assert.Contains(state.ToString(), new[] { "dung im", "lose", "attack 2", "attack 1", "win" });
		Assert.True(state.loop);
		Assert.Contains("Audio: ButtonTouchOn", output.ToString());
	}

	[Fact]
	public void ShopShowsTheStoreCataloguePrices() {
		ShopController shop = Screens.Upgrade().shop;
		EngineLoop.Step();
		string[] skus = { ShopController._10000Diamon, ShopController._25000Diamon, ShopController._60000Diamon, ShopController._150000Diamon, ShopController._350000Diamon,
			ShopController._5stones, ShopController._12stones, ShopController._25stones, ShopController._60stones, ShopController._150stones };
		// Expected values first: catalogue prices in SKU order must match the ten text fields in
		// the same order.
		Assert.Equal(Array.ConvertAll(skus, sku => Screens.StoreCatalogue[sku]), new[] {
			shop.txt10000Diamons.text, shop.txt25000Diamons.text, shop.txt60000Diamons.text, shop.txt150000Diamons.text, shop.txt350000Diamons.text,
			shop.txt5Stones.text, shop.txt12Stones.text, shop.txt25Stones.text, shop.txt60Stones.text, shop.txt150Stones.text });
	}

	[Fact]
	public void ShopUnlocksOnlyWhatIsPaidFor() {
		var screen = Screens.Upgrade();
		EngineLoop.Step();
		// The store does not pay yet, so neither purchase nor BuyMax may change gold or tower 3.
		screen.shop.BuyDiamon1();
		ShopController.BuyMax(3);
		Assert.Equal(0, (int)SaveLocalGame._goldGame);
		Assert.Equal(0, SaveLocalGame.arrTowerLevel[3]);

		// From here the store pays, so each purchase is credited.
		SA_Singleton<AndroidInAppPurchaseManager>.instance.pays = true;
		screen.shop.BuyDiamon2();
		screen.shop.BuyStone1();
		ShopController.BuyMax(3);
		// BuyDiamon2 gives 25000 gold, BuyStone1 gives 5 gems, and BuyMax(3) raises tower 3 to
		// level 6, which the screen's text shows.
		Assert.Equal(25000, (int)SaveLocalGame._goldGame);
		Assert.Equal(5, (int)SaveLocalGame._gemGame);
		Assert.Equal(6, SaveLocalGame.arrTowerLevel[3]);
		Assert.Equal("6", screen.manager.levelTxt.text);

		screen.shop.CloseShop();
		Assert.False(screen.shop.Shop.activeSelf);
	}

	[Fact]
	public void TappedEnemyOrPropIsTargetedUnlessAPanelIsUp() {
		var battle = Screens.Battle(500, 1);
		EngineLoop.Step();
		EasyTouch.Touch(battle.enemy);
		EngineLoop.Step();
		Assert.Same(battle.enemy, TowerManager._target);
		Assert.Equal(battle.enemy.transform.position, battle.manager._targetIcon.transform.position);
		EasyTouch.Touch(battle.props);
		Assert.Same(battle.props, TowerManager._target);
		EasyTouch.Touch(battle.background);
		EngineLoop.Step();
		Assert.Null(TowerManager._target);
		Assert.Equal(new Vector3(-1000, 0, 0), battle.manager._targetIcon.transform.position);

		// While the build label is open, and later while a tower is selected, taps on the enemy
		// must not set a target.
		EasyTouch.Touch(battle.spot);
		EasyTouch.Touch(battle.enemy);
		Assert.Null(TowerManager._target);
		battle.manager.BuyTower1();
		EasyTouch.Touch(GameObject.FindGameObjectWithTag("Tower"));
		EasyTouch.Touch(battle.enemy);
		Assert.Null(TowerManager._target);
	}

	[Fact]
	public void BuildSpotOpensTheLabelOfThePickedHeroesAndABuyPlacesOne() {
		var battle = Screens.Battle(200, 2, 11);
		EngineLoop.Step();
		EasyTouch.Touch(battle.spot);
		EngineLoop.Step();
		Assert.True(battle.spot.GetComponent<MeshRenderer>().enabled);
		Assert.True(battle.label.labels[1].activeSelf);
		Assert.False(battle.label.labels[0].activeSelf);
		Transform layout = battle.label.labels[1].transform;
		Assert.Equal("icon1(Clone)", layout.GetChild(2).gameObject.name);
		Assert.Equal("icon9(Clone)", layout.GetChild(3).gameObject.name);

		battle.manager.BuyTower11();
		GameObject hero = GameObject.FindGameObjectWithTag("Tower");
		// Gold falls from 200 to 60, and a second BuyTower11 leaves it there, so the spot takes
		// only one hero.
		Assert.Equal(200 - 140, GamePlayManager.golds);
		// z follows y: 9 + 248/250 = 9.992.
		Assert.Equal(new Vector3(100, 248, 9 + 248f / 250), hero.transform.position);
		battle.manager.BuyTower11();
		Assert.Equal(60, GamePlayManager.golds);

		EasyTouch.Touch(battle.spot);
		// A second touch on the spot parks the label at (-1800, 0, 1) and hides the spot's
		// renderer.
		Assert.Equal(new Vector3(-1800, 0, 1), battle.label.transform.position);
		Assert.False(battle.spot.GetComponent<MeshRenderer>().enabled);
	}

	[Fact]
	public void UpgradePanelUpgradesWithTheCsvPriceAndSellRefunds() {
		var battle = Screens.Battle(200, 1);
		EngineLoop.Step();
		EasyTouch.Touch(battle.spot);
		battle.manager.BuyTower1();
		EasyTouch.Touch(battle.spot);
		GameObject hero = GameObject.FindGameObjectWithTag("Tower");
		EasyTouch.Touch(hero);
		EngineLoop.Step();
		// After buying, 150 gold remains; the upgrade price of 100 leaves 50 and sets skin 1.
		Assert.Equal("100", battle.panel.priceUpgradeTxt.text);
		Assert.Equal("25", battle.panel.priceSellTxt.text);
		battle.panel.Upgrade();
		Assert.Equal(150 - 100, GamePlayManager.golds);
		Assert.Equal(1, hero.GetComponent<Tower>().currentSkin);

		Steps(10);
		EasyTouch.Touch(hero);
		// An upgrade soon after leaves gold at 50 and the skin at 1.
		battle.panel.Upgrade();
		Assert.Equal(50, GamePlayManager.golds);
		Assert.Equal(1, hero.GetComponent<Tower>().currentSkin);

		// Setting skin 2 directly shows the maximum state: a "ui_build_max" sprite with the
		// collider turned off.
		hero.GetComponent<Tower>().currentSkin = 2;
		Steps(10);
		EasyTouch.Touch(hero);
		EngineLoop.Step();
		Assert.Equal("ui_build_max", battle.panel.btnUpgrade.GetComponent<tk2dSprite>().spriteName);
		Assert.False(battle.panel.btnUpgrade.GetComponent<BoxCollider2D>().enabled);
		battle.panel.Sell();
		// Selling adds the shown 25 to 50, and the hero object is destroyed, which Unity's == null
		// reports.
		Assert.Equal(75, GamePlayManager.golds);
		Assert.True(hero == null);
	}

	[Fact]
	public void AdapterRebuildsAChangedSpriteOnceAndDrivesTheText() {
		var adapter = Screens.Adapter();
		Steps(2);
		// An unchanged sprite is not rebuilt; after its scale changes, two frames produce exactly
		// one Build.
		Assert.Equal(0, adapter.sprite.buildCount);
		adapter.sprite.scale = new Vector3(2f, 2f, 1f);
		Steps(2);
		Assert.Equal(1, adapter.sprite.buildCount);
		adapter.textAdapter.textColor = new Color(0f, 1f, 0f);
		adapter.textAdapter.textScale = new Vector3(3f, 3f, 1f);
		EngineLoop.Step();
		Assert.Equal(new Color(0f, 1f, 0f), adapter.text.color);
		Assert.Equal(new Vector3(3f, 3f, 1f), adapter.text.scale);
		Assert.Equal(1, adapter.text.commitCount);
	}

	[Fact]
	public void WinStarsStopAfterTheEarnedStars() {
		// Level 2 reads index 1 of the star arrays, so 2 easy stars enable the first two
		// animators.
		SelectMapController.levelSelected = 2;
		SelectMapController.arrStarEasy[1] = 2;
		SelectMapController.arrStarHard[1] = 3;
		WinStars[] stars = Screens.Win();
		Screens.PlayStars(stars);
		Assert.Equal(new[] { true, true, false }, Array.ConvertAll(stars, s => s.GetComponent<Animator>().enabled));

		EngineLoop.UnloadScene();
		SelectMapController.isHard = true;
		stars = Screens.Win();
		Screens.PlayStars(stars);
		Assert.True(stars[2].GetComponent<Animator>().enabled);

		// In both boss and endless mode, the second star stays off whatever the arrays hold.
		foreach (bool boss in new[] { true, false }) {
			EngineLoop.UnloadScene();
			SelectMapController.isBoss = boss;
			SelectMapController.isEndless = !boss;
			stars = Screens.Win();
			Screens.PlayStars(stars);
			Assert.False(stars[1].GetComponent<Animator>().enabled);
		}
	}
}
