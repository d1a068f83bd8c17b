/// <summary>
/// Holds one store product's game ID, store ID, display text and price strings.
/// </summary>
public class IAPitem {
	public string GameID;
	public string StoreID;
	public string title;
	public string description;
	public string price;
	public string formattedPrice;
}
