/*
 * Base class for store listeners that keeps a catalog of items and a list of recorded purchases,
 * and answers lookups over them. Subclasses override Init, QueryInventory, BuyItem and
 * DoConsumeItem to talk to a real store. Setup must run before any lookup or logging, because both
 * lists stay null until it does. Every lookup is a linear scan that returns the first match.
 */
using System.Collections.Generic;
using UnityEngine;

public class Y_IAP_ListenerBase : fenrevio_Base {
	protected List<IAPitem> l_Items;
	protected List<IAPpurchase> l_Purchases;
	protected bool b_Initialized;
	protected bool b_PurchasesLeft;
	protected string str_CurrentPurchase = string.Empty;
	public virtual void Setup() {
		l_Items = new List<IAPitem>();
		l_Purchases = new List<IAPpurchase>();
	}

	public virtual void Init() {
	}

	public virtual void QueryInventory(string[] _ids) {
	}

	public virtual void BuyItem(string _id, string _payload="") {
	}

	/// <summary>
	/// Requires the game ID to be in the catalog, since the found item is dereferenced without a
	/// null check.
	/// </summary>
	public void BuyItemFromGameID(string _id) {
		IAPitem item = GetItemFromGameID(_id);
		BuyItem(item.StoreID);
	}

	public void BuyItemFromGameID(string _id, string _payload) {
		IAPitem item = GetItemFromGameID(_id);
		BuyItem(item.StoreID, _payload);
	}

	/// <summary>
	/// Forwards to DoConsumeItem only when a recorded purchase has this ID. Unknown IDs are
	/// ignored, and null entries are skipped.
	/// </summary>
	public void ConsumeItem(string _id) {
		if (l_Purchases.Count>0) {
			for(int i = 0; i < l_Purchases.Count; i++) {
				if (l_Purchases[i]!=null && l_Purchases[i].id==_id) {
					St.Log("Found purchase with id " + _id);
					DoConsumeItem(_id);
					return;
				}
			}
		}
	}

	public virtual void DoConsumeItem(string _id) {
		
	}

	/// <summary>
	/// Matches on StoreID, while GetItemFromGameID matches on GameID. Both return null when nothing
	/// matches.
	/// </summary>
	public IAPitem GetItem(string _id) {
		if (l_Items.Count>0) {
			for (int i = 0; i < l_Items.Count; i++) {
				if (l_Items[i].StoreID==_id) {
					return l_Items[i];
				}
			}
		}

		return null;
	}

	public IAPitem GetItemFromGameID(string _id) {
		if (l_Items.Count>0) {
			for (int i = 0; i < l_Items.Count; i++) {
				if (l_Items[i].GameID==_id) {
					return l_Items[i];
				}
			}
		}

		return null;
	}

	public bool IsInitialized() {
		return b_Initialized;
	}

	public bool HasPurchase(string _id) {
		if (l_Purchases.Count>0) {
			for (int i = 0; i < l_Purchases.Count; i++) {
				if (l_Purchases[i]!=null && l_Purchases[i].id==_id) {
					return true;
				}
			}
		}

		return false;
	}

	public bool HasInventory() {
		return (l_Items.Count>0);
	}

	/// <summary>
	/// This flag is only written by subclasses, so it stays false unless one sets it.
	/// </summary>
	public bool HasPreviousPurchases() {
		return b_PurchasesLeft;
	}

	public void LogItems() {
		if (l_Items.Count>0) {
			Log("LogItems - Listing " + l_Items.Count + " items");
			for (int i = 0; i < l_Items.Count; i++) {
				Log("Item " + i + ": {" + 
					"\n\tGameID: " + l_Items[i].GameID + 
					"\n\tStoreID: " + l_Items[i].StoreID + 
					"\n\tTitle: " + l_Items[i].title + 
					"\n\tDescription: " + l_Items[i].description + 
					"\n\tFormatted Price: " + l_Items[i].formattedPrice + 
					"\n\tPrice: " + l_Items[i].price + 
					"\n}");
			}
		} else {
			Log("No items in list.");
		}
	}

	public void LogPurchases() {
		if (l_Purchases.Count>0) {
			Log("LogPurchases - Listing " + l_Purchases.Count + " purchases");
			for (int i = 0; i < l_Purchases.Count; i++) {
				// A null entry is skipped, but i still advances, so each logged number is the
				// entry's position in the list.
				if (l_Purchases[i] == null) continue;
				Log("Purchase " + i + ": {" + 
					"\n\tID: " + l_Purchases[i].id + 
					"\n\tDev Payload: " + l_Purchases[i].payload + 
					"\n\tOrder ID: " + l_Purchases[i].orderID + 
					"\n}");
			}
		} else {
			Log("No purchases in list.");
		}
	}

	void Start ()
	{
	
	}

	void Update () {
	
	}
}
