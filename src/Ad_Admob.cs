/*
 * Drives three ad slots and mirrors their state into the status list kept by Ad_Base. Awake
 * registers banner, interstitial and square in that order, so those are status indices 0, 1 and 2.
 * Each request marks its type Loading, and Update polls every slot each frame and marks it Loaded
 * when the slot reports so. A closed interstitial is announced with SendMessage, which lets ADCP
 * on the same object relay it. Showing an interstitial resets it to Asleep, so it must load again
 * before HasInterstitial(true) becomes true.
 */
using UnityEngine;
using System.Collections.Generic;
using CYRETIX;
using AdNetworks;

/// <summary>
/// Banner, interstitial and square ads from the network's SDK.
/// </summary>
public class Ad_Admob : CYRETIX.Ad_Base {

	private AdSlot m_Banner = new AdSlot ( "admob", "banner" );
	private AdSlot m_Interstitial = new AdSlot ( "admob", "interstitial" );
	private AdSlot m_Square = new AdSlot ( "admob", "square" );
	/// <summary>
	/// Kept so that a later ToggleBanner places the banner at the last position given.
	/// </summary>
	private AdPosition m_Position = AdPosition.Bottom;

	void Awake () {
		l_AdTypes = new List<AdType> { AdType.Banner, AdType.Interstitial, AdType.Square };
		PrepareStatuses ();
		// Ready at once, so ADCP's Update never waits on this provider.
		b_ReadyToLoad = true;
	}

	private void Request ( AdType _type, AdSlot _slot ) {
		_slot.Request ();
		SetAdStatus ( _type, AdStatus.Loading );
	}

	public override void Load () {
		Request ( AdType.Banner, m_Banner );
		Request ( AdType.Interstitial, m_Interstitial );
		Request ( AdType.Square, m_Square );
	}

	public override void LoadInterstitial () {
		Request ( AdType.Interstitial, m_Interstitial );
	}

	public override void LoadSquare () {
		Request ( AdType.Square, m_Square );
	}

	void Update () {
		if ( m_Banner.PollLoaded () ) { SetAdStatus ( AdType.Banner, AdStatus.Loaded ); }
		if ( m_Interstitial.PollLoaded () ) { SetAdStatus ( AdType.Interstitial, AdStatus.Loaded ); }
		if ( m_Square.PollLoaded () ) { SetAdStatus ( AdType.Square, AdStatus.Loaded ); }
		if ( m_Interstitial.PollClosed () ) { SendMessage ( "OnInterstitialClosed" ); }
	}

	public override void ToggleBanner ( bool _b ) {
		b_BannerShown = _b;
		m_Banner.SetBanner ( _b, m_Position == AdPosition.Top );
	}

	public override void TogglePosition ( AdPosition _pos ) {
		m_Position = _pos;
		// Applied right away only while the banner is shown; otherwise it takes effect on the next
		// ToggleBanner.
		if ( b_BannerShown ) { m_Banner.SetBanner ( true, _pos == AdPosition.Top ); }
	}

	public override Texture2D GetSquareTexture () {
		return HasSquare ( true ) ? m_Square.Image : null;
	}

	public override string GetSquareURL () {
		return HasSquare ( true ) ? m_Square.ClickURL : null;
	}

	public override void ShowInterstitial () {
		m_Interstitial.Show ();
		SetAdStatus ( AdType.Interstitial, AdStatus.Asleep );
	}
}
