/*
 * Records one purchase: its item ID, payload, order ID and status.
 */
using UnityEngine;

public class IAPpurchase {
	public string id;
	public string payload;
	public string orderID;
	public ItemPurchaseStatus status;
}
