/*
 * Ad setup step: holds per-platform banner, interstitial and more-games IDs as inspector fields.
 * Setup only logs and adds itself to the PlatformSetup total. Activate starts ADCP and loads all
 * ads, but only if the internet was reachable at Awake.
 */
using UnityEngine;


public class AdSetup : CompSetup
{
    public string GPlay_BannerID = string.Empty;
    public string GPlay_InterstitialID = string.Empty;
    public string IOS_BannerID = string.Empty;
    public string IOS_InterstitialID = string.Empty;
    public string Amazon_BannerID = string.Empty;
    public string Amazon_InterstitialID = string.Empty;
    public string WP8_BannerID = string.Empty;
    public string WP8_InterstitialID = string.Empty;
    public string MoreGamersID = string.Empty;

    public override void Setup()
    {
        PlatformSetup.Log("AdSetup - CYRETIX_ADS not declared.");
        PlatformSetup.AddToTotal();
    }

    public override void Activate()
    {
        if(!b_Disconnected) { ADCP.Activate(); ADCP.LoadAllAds(); }
    }

    public override bool IsReady()
    {
        // When offline, IsReady reports true, so this step does not hold up readiness.
        if(!b_Disconnected)
        return ADCP.IsReady();

        return true;
    }
}
