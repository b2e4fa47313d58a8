/*
 * Sells in-app products through the Android billing plugin and grants their rewards into
 * SaveLocalGame once the store confirms them. init registers every product identifier and three
 * event listeners, then calls loadStore; OnBillingConnected then requests product details.
 * OnRetriveProductsFinised consumes leftover owned products and copies store prices into static
 * strings and the price labels. A purchase goes from a Buy method to purchase, then
 * OnProductPurchased calls consume, and OnProductConsumed calls UnlockProducts, so rewards are
 * granted only after consumption succeeds. The inited flag, the price strings and the event
 * handlers are static and shared by every instance, and an iOS callback fills the same price
 * strings from the StoreKit manager.
 */
using UnityEngine;
using UnionAssets.FLE;

public class ShopController : MonoBehaviour {
	/// <summary>
	/// Test product identifier; it is registered with the store, but UnlockProducts has no case for
	/// it, so a completed test purchase only sets SaveLocalGame.isPur.
	/// </summary>
	public const string ANDROID_TEST_PURCHASED = "android.test.purchased";

	/// <summary>
	/// Each product identifier must match the product ID set up in the store listing, and the same
	/// constants are the case labels in UnlockProducts, so editing one changes both what is bought
	/// and what is granted.
	/// </summary>
	public const string _10000Diamon = "10000diamons";

	public const string _25000Diamon = "25000diamons";

	public const string _60000Diamon = "60000diamons";

	public const string _150000Diamon = "150000diamons";

	public const string _350000Diamon = "350000diamons";
	
	public const string _5stones = "5stones";

	public const string _12stones = "12stones";

	public const string _25stones = "25stones";

	public const string _60stones = "60stones";

	public const string _150stones = "150stones";

	/// <summary>
	/// One-step upgrades: UnlockProducts raises tower level 7 for buy_lina and tower level 5 for
	/// buy_win by one, instead of setting a fixed level.
	/// </summary>
	public const string buy_lina = "buy_lina";
	
	public const string buy_win = "buy_win";
	
	/// <summary>
	/// Max-level products; BuyMax and UnlockProducts map them to the same tower indices (pri 0, yur
	/// 1, pan 2, dro 3, ear 4, win 5, gor 6, sla 7, nvm 8, tiny 9), so reordering one switch
	/// without the other breaks the pairing.
	/// </summary>
	public const string max_dro = "max_dro";
	
	public const string max_ear = "max_ear";
	
	public const string max_sla = "max_sla";
	
	public const string max_gor = "max_gor";
	
	public const string max_pri = "max_pri";
	
	public const string max_pan = "max_pan";
	
	public const string max_win = "max_win";
	
	public const string max_yur = "max_yur";
	
	public const string max_nvm = "max_nvm";
	
	public const string max_tiny = "max_tiny";

	/// <summary>
	/// Root object of the shop UI; CloseShop only deactivates it.
	/// </summary>
	public GameObject Shop;
	/// <summary>
	/// Price labels for the diamond and stone packs, written in OnRetriveProductsFinised; the hero
	/// products have no label in this class.
	/// </summary>
	public tk2dTextMesh txt10000Diamons;
	public tk2dTextMesh txt25000Diamons;
	public tk2dTextMesh txt60000Diamons;
	public tk2dTextMesh txt150000Diamons;
	public tk2dTextMesh txt350000Diamons;
	public tk2dTextMesh txt5Stones;
	public tk2dTextMesh txt12Stones;
	public tk2dTextMesh txt25Stones;
	public tk2dTextMesh txt60Stones;
	public tk2dTextMesh txt150Stones;
	/// <summary>
	/// Price strings for the currency packs; they stay null until a store reports prices, while the
	/// hero prices below start with fixed defaults.
	/// </summary>
	public static string _10000DiamonPR;

	public static string _25000DiamonPR;

	public static string _60000DiamonPR;

	public static string _150000DiamonPR;

	public static string _350000DiamonPR;
	
	public static string _5stonesPR;

	public static string _12stonesPR;

	public static string _25stonesPR;

	public static string _60stonesPR;

	public static string _150stonesPR;
	
	/// <summary>
	/// Fallback prices used before store data arrives; the store callbacks overwrite every max_*
	/// entry, while buy_linaPR and buy_winPR are never reassigned in this class.
	/// </summary>
	public static string buy_linaPR = "3.99$";
	
	public static string buy_winPR = "3.99$";
	
	public static string max_droPR = "9.99$";
	
	public static string max_earPR = "14.99$";
	
	public static string max_slaPR = "19.99$";

	public static string max_gorPR = "14.99$";
	
	public static string max_priPR = "14.99$";
	
	public static string max_panPR = "14.99$";
	
	public static string max_winPR = "19.99$";
	
	public static string max_yurPR = "9.99$";

	public static string max_NVMPR = "29.99$";
	
	public static string max_TinyPR = "24.99$";

	/// <summary>
	/// Static, so it is shared across ShopController instances; it is set in OnBillingConnected,
	/// not in init, so init calls made before billing setup reports will register products and
	/// listeners again.
	/// </summary>
	public static bool inited;
	void Start() {
		// Every shop instance runs init, and the inited guard keeps the setup from repeating after
		// the first billing result.
		init();
	}
	public void init() {
		if (inited == false) {
			// Product IDs and listeners are all registered before loadStore, so the setup result
			// and later purchase events find a handler.
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(ANDROID_TEST_PURCHASED);
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(_10000Diamon);
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(_25000Diamon);
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(_60000Diamon);
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(_150000Diamon);
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(_350000Diamon);
			
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(_5stones);
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(_12stones);
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(_25stones);
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(_60stones);
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(_150stones);
			
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(buy_lina);
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(buy_win);
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(max_dro);
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(max_ear);
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(max_sla);
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(max_gor);
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(max_pri);
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(max_pan);
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(max_win);
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(max_yur);
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(max_nvm);
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(max_tiny);
			// The purchase and consume listeners stay attached for the whole session; only the
			// setup and product-details listeners remove themselves after firing.
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addEventListener("on_product_purchased", OnProductPurchased);
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addEventListener("on_product_consumed", OnProductConsumed);
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addEventListener("on_billing_setup_finished", OnBillingConnected);
			// Starts the billing connection; its outcome arrives as on_billing_setup_finished in
			// OnBillingConnected.
			SA_Singleton<AndroidInAppPurchaseManager>.instance.loadStore();
		}
	}
	void OnDisable() {
	}
	/// <summary>
	/// On success, copies each StoreKit product price into the shared static strings; on failure,
	/// every price keeps its previous value. It does not update the labels or the buy_lina and
	/// buy_win prices.
	/// </summary>
	void OnStoreKitInitComplete(ISN_Result result) {
		if (result.IsSucceeded) {
			//Store kit inite compleate, now we ready to initiate purchases
			_10000DiamonPR = ISN_Singleton<IOSInAppPurchaseManager>.Instance.GetProductById(_10000Diamon).price;
			_25000DiamonPR = ISN_Singleton<IOSInAppPurchaseManager>.Instance.GetProductById(_25000Diamon).price;
			_60000DiamonPR = ISN_Singleton<IOSInAppPurchaseManager>.Instance.GetProductById(_60000Diamon).price;
			_150000DiamonPR = ISN_Singleton<IOSInAppPurchaseManager>.Instance.GetProductById(_150000Diamon).price;
			_350000DiamonPR = ISN_Singleton<IOSInAppPurchaseManager>.Instance.GetProductById(_350000Diamon).price;
			
			_5stonesPR = ISN_Singleton<IOSInAppPurchaseManager>.Instance.GetProductById(_5stones).price;
			_12stonesPR = ISN_Singleton<IOSInAppPurchaseManager>.Instance.GetProductById(_12stones).price;
			_25stonesPR = ISN_Singleton<IOSInAppPurchaseManager>.Instance.GetProductById(_25stones).price;
			_60stonesPR = ISN_Singleton<IOSInAppPurchaseManager>.Instance.GetProductById(_60stones).price;
			_150stonesPR = ISN_Singleton<IOSInAppPurchaseManager>.Instance.GetProductById(_150stones).price;
			
			max_droPR = ISN_Singleton<IOSInAppPurchaseManager>.Instance.GetProductById(max_dro).price;
			max_earPR = ISN_Singleton<IOSInAppPurchaseManager>.Instance.GetProductById(max_ear).price;
			max_slaPR = ISN_Singleton<IOSInAppPurchaseManager>.Instance.GetProductById(max_sla).price;
			max_gorPR = ISN_Singleton<IOSInAppPurchaseManager>.Instance.GetProductById(max_gor).price;
			max_priPR = ISN_Singleton<IOSInAppPurchaseManager>.Instance.GetProductById(max_pri).price;
			max_panPR = ISN_Singleton<IOSInAppPurchaseManager>.Instance.GetProductById(max_pan).price;
			max_winPR = ISN_Singleton<IOSInAppPurchaseManager>.Instance.GetProductById(max_win).price;
			max_yurPR = ISN_Singleton<IOSInAppPurchaseManager>.Instance.GetProductById(max_yur).price;
			max_NVMPR = ISN_Singleton<IOSInAppPurchaseManager>.Instance.GetProductById(max_nvm).price;
			max_TinyPR = ISN_Singleton<IOSInAppPurchaseManager>.Instance.GetProductById(max_tiny).price;
		}
	}
	void OnTransactionComplete(IOSStoreKitResult response) {
	}
	//--------------------------------------
	// EVENTS
	//--------------------------------------
	
	void OnBillingConnected(CEvent e) {
		// e.data is expected to carry a BillingResult; the as cast yields null for any other
		// payload.
		BillingResult result = e.data as BillingResult;
		// The listener removes itself, so a repeated setup event does not request product details
		// twice.
		SA_Singleton<AndroidInAppPurchaseManager>.instance.removeEventListener("on_billing_setup_finished", OnBillingConnected);
		// inited is set before the result is checked, so a failed connection still stops init from
		// registering again.
		inited = true;
		if (result.isSuccess) {
			//Store connection is Successful. Next we loading product and customer purchasing details
			SA_Singleton<AndroidInAppPurchaseManager>.instance.addEventListener("on_retrieve_produc_finished", OnRetriveProductsFinised);
			SA_Singleton<AndroidInAppPurchaseManager>.instance.retrieveProducDetails();
		}
	}
	
	void OnRetriveProductsFinised(CEvent e) {
		BillingResult result = e.data as BillingResult;
		// One-shot listener, removed before any work, so a later retrieval event does not rerun
		// the price update.
		SA_Singleton<AndroidInAppPurchaseManager>.instance.removeEventListener("on_retrieve_produc_finished", OnRetriveProductsFinised);
		
		
		if (result.isSuccess) {
			// Consumes products still marked as owned before prices are read. Each consume result
			// comes back through OnProductConsumed, which grants the reward, so a purchase paid
			// for but not consumed in an earlier session is delivered here.
			UpdateStoreData();
			
			// Every GetProductDetails result is dereferenced below without a null check, so each
			// identifier must be present in the retrieved inventory.
			GoogleProductTemplate p1 = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(_10000Diamon);
			GoogleProductTemplate p2 = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(_25000Diamon);
			GoogleProductTemplate p3 = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(_60000Diamon);
			GoogleProductTemplate p4 = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(_150000Diamon);
			GoogleProductTemplate p5 = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(_350000Diamon);

			GoogleProductTemplate p6 = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(_5stones);
			GoogleProductTemplate p7 = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(_12stones);
			GoogleProductTemplate p8 = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(_25stones);
			GoogleProductTemplate p9 = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(_60stones);
			GoogleProductTemplate p10 = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(_150stones);


			GoogleProductTemplate p11 = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(buy_lina);
			GoogleProductTemplate p12 = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(buy_win);
			GoogleProductTemplate p13 = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(max_dro);
			GoogleProductTemplate p14 = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(max_ear);
			GoogleProductTemplate p15 = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(max_sla);
			GoogleProductTemplate p16 = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(max_gor);
			GoogleProductTemplate p17 = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(max_pri);
			GoogleProductTemplate p18 = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(max_pan);
			GoogleProductTemplate p19 = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(max_win);
			GoogleProductTemplate p20 = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(max_yur);
			GoogleProductTemplate p21 = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(max_nvm);
			GoogleProductTemplate p22 = SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.GetProductDetails(max_tiny);


			// Each price is converted with ToString and replaces the current string; for example,
			// the store price overwrites max_droPR's initial 9.99$.
			_10000DiamonPR = p1.price.ToString();
			_25000DiamonPR = p2.price.ToString();
			_60000DiamonPR = p3.price.ToString();
			_150000DiamonPR = p4.price.ToString();
			_350000DiamonPR = p5.price.ToString();

			_5stonesPR = p6.price.ToString();
			_12stonesPR = p7.price.ToString();
			_25stonesPR = p8.price.ToString();
			_60stonesPR = p9.price.ToString();
			_150stonesPR = p10.price.ToString();

			max_droPR = p13.price.ToString();
			max_earPR = p14.price.ToString();
			max_slaPR = p15.price.ToString();
			max_gorPR = p16.price.ToString();
			max_priPR = p17.price.ToString();
			max_panPR = p18.price.ToString();
			max_winPR = p19.price.ToString();
			max_yurPR = p20.price.ToString();
			max_NVMPR = p21.price.ToString();
			max_TinyPR = p22.price.ToString();

			// Only the currency pack labels are refreshed here; the hero prices stay in the static
			// fields.
			txt10000Diamons.text = _10000DiamonPR;
			txt25000Diamons.text = _25000DiamonPR;
			txt60000Diamons.text = _60000DiamonPR;
			txt150000Diamons.text = _150000DiamonPR;
			txt350000Diamons.text = _350000DiamonPR;
			
			txt5Stones.text = _5stonesPR;
			txt12Stones.text = _12stonesPR;
			txt25Stones.text = _25stonesPR;
			txt60Stones.text = _60stonesPR;
			txt150Stones.text = _150stonesPR;
		} else {
		}
	}
	//--------------------------------------
	// PRIVATE METHODS
	//--------------------------------------
	
	static void OnProcessingPurchasedProduct(GooglePurchaseTemplate purchase) {
		// A successful purchase is consumed at once instead of being granted here; the reward
		// follows only when consumption succeeds, and consuming also lets the same product be
		// bought again.
		SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(purchase.SKU);
	}
	
	static void OnProcessingConsumeProduct(GooglePurchaseTemplate purchase) {
		// Only a confirmed consume grants the reward, keyed by the purchase's SKU.
		UnlockProducts(purchase.SKU);
	}
	
	static void OnProductPurchased(CEvent e) {
		BillingResult result = e.data as BillingResult;
		// An unsuccessful purchase result grants nothing and does not start a consume.
		if (result.isSuccess) {
			OnProcessingPurchasedProduct(result.purchase);
		} else {
		}
	}
	
	static void OnProductConsumed(CEvent e) {
		BillingResult result = e.data as BillingResult;
		// An unsuccessful consume grants nothing here; the product stays owned, and
		// UpdateStoreData consumes it again after the next successful product retrieval.
		if (result.isSuccess) {
			OnProcessingConsumeProduct(result.purchase);
		} else {
		}
	}
	//--------------------------------------
	// SAVE / LOAD
	//--------------------------------------
	static void UnlockProducts(string productIdentifier) {
		// isPur is set before the switch, so any identifier, even one with no case such as the
		// test product, marks the save as having a purchase.
		SaveLocalGame.isPur = true;
		switch (productIdentifier) {
		case _10000Diamon:
			// Currency packs add to the running totals; for example, 25000diamons on a balance of
			// 3000 gives 28000, and the stone packs do the same to _gemGame.
			SaveLocalGame._goldGame += 10000;
			break;
			
		case _25000Diamon:
			SaveLocalGame._goldGame += 25000;
			break;
			
		case _60000Diamon:
			SaveLocalGame._goldGame += 60000;
			break;
			
		case _150000Diamon:
			SaveLocalGame._goldGame += 150000;
			break;
			
		case _350000Diamon:
			SaveLocalGame._goldGame += 350000;
			break;
			
		case _5stones:
			SaveLocalGame._gemGame += 5;
			break;
			
		case _12stones:
			SaveLocalGame._gemGame += 12;
			break;
			
		case _25stones:
			SaveLocalGame._gemGame += 25;
			break;
			
		case _60stones:
			SaveLocalGame._gemGame += 60;
			break;
			
		case _150stones:
			SaveLocalGame._gemGame += 150;
			break;
			
		case buy_lina:
			// buy_lina raises tower 7 by one, the same slot that max_sla sets to 6, so a buy_lina
			// after max_sla takes it to 7.
			SaveLocalGame.arrTowerLevel[7]++;
			// GetInforHero refreshes the hero at the same index; FindGameObjectWithTag must find
			// an object tagged Manager that carries UpgradeManager, or this call throws a
			// NullReferenceException.
			GameObject.FindGameObjectWithTag("Manager").GetComponent<UpgradeManager>().GetInforHero(7);
			break;
			
		case buy_win:
			SaveLocalGame.arrTowerLevel[5]++;
			GameObject.FindGameObjectWithTag("Manager").GetComponent<UpgradeManager>().GetInforHero(5);
			break;
			
		case max_pri:
			// max_* products set the level to 6 outright instead of adding, so buying the same one
			// twice gives no extra level.
			SaveLocalGame.arrTowerLevel[0] = 6;
			GameObject.FindGameObjectWithTag("Manager").GetComponent<UpgradeManager>().GetInforHero(0);
			break;
			
		case max_yur:
			SaveLocalGame.arrTowerLevel[1] = 6;
			GameObject.FindGameObjectWithTag("Manager").GetComponent<UpgradeManager>().GetInforHero(1);
			break;
			
		case max_pan:
			SaveLocalGame.arrTowerLevel[2] = 6;
			GameObject.FindGameObjectWithTag("Manager").GetComponent<UpgradeManager>().GetInforHero(2);
			break;
			
		case max_dro:
			SaveLocalGame.arrTowerLevel[3] = 6;
			GameObject.FindGameObjectWithTag("Manager").GetComponent<UpgradeManager>().GetInforHero(3);
			break;
			
		case max_ear:
			SaveLocalGame.arrTowerLevel[4] = 6;
			GameObject.FindGameObjectWithTag("Manager").GetComponent<UpgradeManager>().GetInforHero(4);
			break;
			
		case max_win:
			SaveLocalGame.arrTowerLevel[5] = 6;
			GameObject.FindGameObjectWithTag("Manager").GetComponent<UpgradeManager>().GetInforHero(5);
			break;
			
		case max_gor:
			SaveLocalGame.arrTowerLevel[6] = 6;
			GameObject.FindGameObjectWithTag("Manager").GetComponent<UpgradeManager>().GetInforHero(6);
			break;
			
		case max_sla:
			SaveLocalGame.arrTowerLevel[7] = 6;
			GameObject.FindGameObjectWithTag("Manager").GetComponent<UpgradeManager>().GetInforHero(7);
			break;
		case max_nvm:
			SaveLocalGame.arrTowerLevel[8] = 6;
			GameObject.FindGameObjectWithTag("Manager").GetComponent<UpgradeManager>().GetInforHero(8);
			break;
		case max_tiny:
			SaveLocalGame.arrTowerLevel[9] = 6;
			GameObject.FindGameObjectWithTag("Manager").GetComponent<UpgradeManager>().GetInforHero(9);
			break;
		}
	}


	public void CloseShop() {
		Shop.SetActive(false);
	}
	public void BuyDiamon1() {
		// Each Buy method only starts the purchase flow; nothing is granted until
		// OnProductPurchased and OnProductConsumed have both succeeded.
		SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(_10000Diamon);
	}
	public void BuyDiamon2() {
		SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(_25000Diamon);
	}
	public void BuyDiamon3() {
		SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(_60000Diamon);
	}
	public void BuyDiamon4() {
		SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(_150000Diamon);
	}
	public void BuyDiamon5() {
		SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(_350000Diamon);
	}
	
	public void BuyStone1() {
		SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(_5stones);
	}
	public void BuyStone2() {
		SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(_12stones);
	}
	public void BuyStone3() {
		SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(_25stones);
	}
	public void BuyStone4() {
		SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(_60stones);
	}
	public void BuyStone5() {
		SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(_150stones);
	}

	/// <summary>
	/// Static, so these purchases can start without a ShopController reference; the result still
	/// goes to the static handlers registered in init.
	/// </summary>
	public static void BuyLina() {
		SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(buy_lina);
	}
	
	public static void BuyWind() {
		SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(buy_win);
	}
	
	/// <summary>
	/// type is the tower index used by UnlockProducts; for example, BuyMax(3) buys max_dro, which
	/// later sets arrTowerLevel[3] to 6. Values outside 0 to 9 do nothing.
	/// </summary>
	public static void BuyMax(int type) {
		switch (type) {
		case 0:
			SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(max_pri);
			break;
		case 1:
			SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(max_yur);
			break;
		case 2:
			SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(max_pan);
			break;
		case 3:
			SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(max_dro);
			break;
		case 4:
			SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(max_ear);
			break;
		case 5:
			SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(max_win);
			break;
		case 6:
			SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(max_gor);
			break;
		case 7:
			SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(max_sla);
			break;
		case 8:
			SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(max_nvm);
			break;
		case 9:
			SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase(max_tiny);
			break;
		default:
			break;
		}
	}
	//--------------------------------------
	// STORE DATA
	//--------------------------------------
	
	private void UpdateStoreData() {
		// Each product still reported as owned in the retrieved inventory is consumed, in the
		// order listed, and the consume events reach UnlockProducts through the same handler as a
		// fresh purchase.
		if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(_10000Diamon)) {
			SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(_10000Diamon);
		}
		
		if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(_25000Diamon)) {
			SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(_25000Diamon);
		}
		
		if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(_60000Diamon)) {
			SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(_60000Diamon);
		}
		
		if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(_150000Diamon)) {
			SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(_150000Diamon);
		}
		
		if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(_350000Diamon)) {
			SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(_350000Diamon);
		}

		if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(_5stones)) {
			SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(_5stones);
		}
		
		if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(_12stones)) {
			SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(_12stones);
		}
		
		if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(_25stones)) {
			SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(_25stones);
		}
		
		if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(_60stones)) {
			SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(_60stones);
		}
		
		if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(_150stones)) {
			SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(_150stones);
		}

		if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(buy_win)) {
			SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(buy_win);
		}
		
		if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(buy_lina)) {
			SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(buy_lina);
		}
		
		if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(max_pri)) {
			SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(max_pri);
		}
		
		if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(max_yur)) {
			SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(max_yur);
		}
		
		if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(max_pan)) {
			SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(max_pan);
		}
		
		if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(max_dro)) {
			SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(max_dro);
		}
		
		if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(max_ear)) {
			SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(max_ear);
		}
		
		if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(max_gor)) {
			SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(max_gor);
		}
		
		if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(max_win)) {
			SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(max_win);
		}
		
		if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(max_sla)) {
			SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(max_sla);
		}
		if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(max_nvm)) {
			SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(max_nvm);
		}
		if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(max_tiny)) {
			SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(max_tiny);
		}
	}
}
