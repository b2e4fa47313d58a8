// Stand-in for the in-app billing plug-in (UnionAssets.FLE with its Google Play and iOS purchase
// types), not a store: it answers at once. Prices come from the catalogue that the host hands it,
// as the store's console would; it has none of its own. Every purchase is answered unpaid unless a
// test sets pays, and consume succeeds only for what was bought. The iOS types only compile.
using System.Collections.Generic;
using UnionAssets.FLE;

namespace UnionAssets.FLE {
	public class CEvent {
		public object data;
	}
}

public class SA_Singleton<T> where T : new() {
	// The host may put in a fresh store.
	public static T instance = new T();
}

public class BillingResult {
	public bool isSuccess;
	public GooglePurchaseTemplate purchase;
}

public class GooglePurchaseTemplate {
	public string SKU;
}

public class GoogleProductTemplate {
	public string price;
}

public class AndroidInventory {
	internal readonly Dictionary<string, GoogleProductTemplate> products = new Dictionary<string, GoogleProductTemplate>();
	internal readonly List<string> purchased = new List<string>();

	public GoogleProductTemplate GetProductDetails(string SKU) {
		GoogleProductTemplate product;
		return products.TryGetValue(SKU, out product) ? product : null;
	}

	public bool IsProductPurchased(string SKU) {
		return purchased.Contains(SKU);
	}
}

public class AndroidInAppPurchaseManager {
	public Dictionary<string, string> catalogue = new Dictionary<string, string>();
	// Set only by a test's own call.
	public bool pays;
	public AndroidInventory inventory = new AndroidInventory();
	readonly List<string> products = new List<string>();
	readonly Dictionary<string, System.Action<CEvent>> listeners = new Dictionary<string, System.Action<CEvent>>();

	public void addProduct(string SKU) {
		products.Add(SKU);
	}

	public void addEventListener(string eventName, System.Action<CEvent> handler) {
		System.Action<CEvent> current;
		listeners.TryGetValue(eventName, out current);
		listeners[eventName] = current + handler;
	}

	public void removeEventListener(string eventName, System.Action<CEvent> handler) {
		System.Action<CEvent> current;
		if (listeners.TryGetValue(eventName, out current))
			listeners[eventName] = current - handler;
	}

	void dispatch(string eventName, bool isSuccess, string SKU) {
		System.Action<CEvent> handlers;
		BillingResult result = new BillingResult { isSuccess = isSuccess, purchase = isSuccess && SKU != null ? new GooglePurchaseTemplate { SKU = SKU } : null };
		if (listeners.TryGetValue(eventName, out handlers) && handlers != null)
			handlers(new CEvent { data = result });
	}

	public void loadStore() {
		dispatch("on_billing_setup_finished", true, null);
	}

	public void retrieveProducDetails() {
		foreach (string SKU in products)
			if (catalogue.ContainsKey(SKU))
				inventory.products[SKU] = new GoogleProductTemplate { price = catalogue[SKU] };
		dispatch("on_retrieve_produc_finished", true, null);
	}

	public void purchase(string SKU) {
		if (pays)
			inventory.purchased.Add(SKU);
		dispatch("on_product_purchased", pays, SKU);
	}

	public void consume(string SKU) {
		dispatch("on_product_consumed", inventory.purchased.Remove(SKU), SKU);
	}
}

public class ISN_Result {
	public bool IsSucceeded;
}

public class IOSStoreKitResult {
}

public class IOSProductTemplate {
	public string price;
}

public class IOSInAppPurchaseManager {
	public IOSProductTemplate GetProductById(string id) {
		throw new System.NotSupportedException("no iOS store in this build");
	}
}

public class ISN_Singleton<T> where T : new() {
	public static T Instance = new T();
}
