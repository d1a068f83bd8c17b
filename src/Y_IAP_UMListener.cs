using UnityEngine;
#if !UNITY_ANDROID || UNITY_EDITOR
using UnityEngine.Purchasing;
#endif
using StoreBilling;

/// <summary>
/// The store listener: inventory, purchases and consumption through the app store's billing.
/// </summary>
public class Y_IAP_UMListener : Y_IAP_ListenerBase {

	public string[] a_GameIDs = { "hints" };
	public string[] a_StoreIDs = { "hints_pack" };

	public override void Init() {
		Setup();
		QueryInventory(a_StoreIDs);
		b_Initialized = true;
	}

	public override void QueryInventory(string[] _ids) {
		for (int i = 0; i < _ids.Length; i++) {
			Product p = AppStore.GetProduct(_ids[i]);
			IAPitem item = new IAPitem();
			item.GameID = a_GameIDs[i];
			item.StoreID = p.id;
			item.title = p.title;
			item.description = p.description;
			item.price = p.price;
			item.formattedPrice = p.price;
			l_Items.Add(item);
		}
	}

	/// <summary>
	/// A paid purchase is recorded and Y_IAP's target gets OnItemPurchased; otherwise OnPurchaseFailed.
	/// </summary>
	public override void BuyItem(string _id, string _payload="") {
		str_CurrentPurchase = _id;
		string order;
		if (AppStore.Purchase(_id, out order)) {
			IAPpurchase purchase = new IAPpurchase();
			purchase.id = _id;
			purchase.payload = _payload;
			purchase.orderID = order;
			purchase.status = ItemPurchaseStatus.Purchased;
			l_Purchases.Add(purchase);
			b_PurchasesLeft = true;
			Y_IAP.Instance.BMp("OnItemPurchased", purchase);
		} else {
			Log("Purchase of " + _id + " failed");
			Y_IAP.Instance.BM("OnPurchaseFailed");
		}
	}

	public override void DoConsumeItem(string _id) {
		AppStore.Consume(_id);
		for (int i = 0; i < l_Purchases.Count; i++) {
			if (l_Purchases[i].id == _id) {
				l_Purchases[i].status = ItemPurchaseStatus.Consumed;
				l_Purchases.RemoveAt(i);
				break;
			}
		}
		b_PurchasesLeft = l_Purchases.Count > 0;
	}
}
