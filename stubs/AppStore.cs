// Stand-in for the app store's billing service: it lists the products asked for and answers every
// purchase unpaid, unless a test's own call has marked the product paid.
using System.Collections.Generic;
using UnityEngine;

namespace StoreBilling
{
	public class Product
	{
		public string id;
		public string title;
		public string description;
		public string price;
	}

	public static class AppStore
	{
		static HashSet<string> s_Paid = new HashSet<string>();
		static HashSet<string> s_Owned = new HashSet<string>();
		static int s_Orders;

		public static Product GetProduct(string id)
		{
			return new Product { id = id, title = id, description = id, price = "0.99" };
		}

		/// <summary>For tests only: the next purchases of this product are paid.</summary>
		public static void MarkPaid(string id) { s_Paid.Add(id); }

		/// <summary>True and an order id when paid; unpaid otherwise.</summary>
		public static bool Purchase(string id, out string orderID)
		{
			orderID = null;
			if (!s_Paid.Contains(id))
			{
				Debug.Log("[AppStore] " + id + ": not paid");
				return false;
			}
			s_Owned.Add(id);
			orderID = "order-" + (++s_Orders);
			Debug.Log("[AppStore] " + id + ": paid, " + orderID);
			return true;
		}

		public static bool Consume(string id)
		{
			Debug.Log("[AppStore] consume " + id);
			return s_Owned.Remove(id);
		}
	}
}
