/*
 * Handles a single interstitial slot: loading requests it and marks it Loading, Update promotes it
 * to Loaded when the slot reports it, and a closed ad is announced with SendMessage. Showing the
 * ad resets its status to Asleep.
 */
using UnityEngine;
using System.Collections.Generic;
using CYRETIX;
using AdNetworks;

/// <summary>
/// Interstitial ads only, from the network's SDK.
/// </summary>
public class Ad_Vungle : CYRETIX.Ad_Base {

	private AdSlot m_Interstitial = new AdSlot ( "vungle", "interstitial" );

	void Awake () {
		// Only the interstitial is registered, so HasBanner and HasSquare return false and ADCP
		// skips this provider for banners and squares.
		l_AdTypes = new List<AdType> { AdType.Interstitial };
		PrepareStatuses ();
		b_ReadyToLoad = true;
	}

	public override void Load () {
		LoadInterstitial ();
	}

	public override void LoadInterstitial () {
		m_Interstitial.Request ();
		SetAdStatus ( AdType.Interstitial, AdStatus.Loading );
	}

	void Update () {
		if ( m_Interstitial.PollLoaded () ) { SetAdStatus ( AdType.Interstitial, AdStatus.Loaded ); }
		if ( m_Interstitial.PollClosed () ) { SendMessage ( "OnInterstitialClosed" ); }
	}

	public override void ShowInterstitial () {
		m_Interstitial.Show ();
		SetAdStatus ( AdType.Interstitial, AdStatus.Asleep );
	}
}
