namespace CYRETIX {
	public enum AdType { Banner, Interstitial, Square }

	public enum AdStatus { Asleep, Loading, Loaded }

	/// <summary>
	/// Where the banner sits: top or bottom of the screen.
	/// </summary>
	public enum AdPosition { Top, Bottom }
}
