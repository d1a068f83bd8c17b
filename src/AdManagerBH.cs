/*
 * Drives ad loading through the static ADCP API, with one AdManagerBH reachable through a static
 * field. Start turns the component off when ADCP.instance is null, and looks up the square-ad view
 * when b_NeedSquare is set. Setting b_Wait4ADCP makes Update request the interstitial and square
 * ads once ADCP.IsReadyToLoad() holds, unless the PlayerPrefs key "AdStatus" is 1. After that,
 * Update polls each frame until a square ad arrives, hands its texture and URL to the SquareAdBH,
 * and either shows it or leaves it hidden. Interstitial checks and shows go through the static
 * wrappers.
 */
using UnityEngine;

public class AdManagerBH : MonoBehaviour
{
    public SquareAdBH m_SQ = null;
    SquareAdBH m_Bnr = null;
    public bool b_Wait4ADCP = false;
    public bool b_HasBanner = false;
    public bool b_AutoShowBanner = false;
    bool b_LoadingBanner = false;
    public bool b_NeedSquare = false;
    public bool b_AutoShowSquare = false;
    bool b_LoadingSquare = false;
    public bool b_NeedInterstitial = false;
    bool b_LoadingInterstitial = false;
    bool b_InterstitialShown = false;
    /// <summary>
    /// Set in Awake, and read by the static wrappers HasInterstitialAd and ShowInterstitialAd, so
    /// those need an AdManagerBH to have awakened first; each later Awake replaces it.
    /// </summary>
    static AdManagerBH mgr;

    void Awake()
    {
        mgr = this;
    }

    void FindSQ() { 
        // Takes the object tagged "squareAD"; m_SQ stays null when none exists, and Update then
        // drops the square request.
        m_SQ = GameObject.FindWithTag("squareAD") ? GameObject.FindWithTag("squareAD").GetComponent<SquareAdBH>() : null;
        

    }

    void Start()
    {
        // A disabled component gets no Update calls, so no ads are requested at all.
        if (ADCP.instance == null)
        {
            enabled = false;
            return;
        }

        if (b_NeedSquare)
        {
            FindSQ();
        }
    }

    void Update()
    {
        // Clearing the flag makes this a one-shot: requests go out once each time b_Wait4ADCP is
        // set and ADCP is ready.
        if (b_Wait4ADCP && ADCP.IsReadyToLoad())
        {
            b_Wait4ADCP = false;

            // When "AdStatus" is 1, nothing is requested here; when the key is missing it counts
            // as 0, so ads load.
            if (PlayerPrefs.GetInt("AdStatus", 0) != 1)
            {
                ADCP.Log("ADCP.IsReady() Loading ads!");



                if (b_NeedInterstitial)
                {
                    // A load is requested only when ADCP holds no interstitial yet.
                    if (!ADCP.HasInterstitialAd(true))
                    {
                        b_LoadingInterstitial = true;
                        ADCP.LoadInterstitialAd();
                    }
                    else ADCP.Log("ADCP.HasInterstitialAd!");

                }

                if (b_NeedSquare)
                {
                    // With no view to fill, the square need is dropped, and the return also skips
                    // the polling below for this frame.
                    if (m_SQ == null)
                    {
                        b_NeedSquare = false;
                        return;
                    }
                    ADCP.Log("LoadSquare");
                    b_LoadingSquare = true;
                    ADCP.LoadSquareAd();

                }
            }
        }

        // Polled every frame until ADCP reports a square ad.
        if (b_LoadingSquare)
        {
            if (PlayerPrefs.GetInt("AdStatus", 0) == 1) b_LoadingSquare = false;
            if (ADCP.HasSquareAd(true))
            {
                b_LoadingSquare = false;
                // The object is turned on for Setup, then turned off again unless b_AutoShowSquare
                // is set, so a later ToggleSquare(true) can show the prepared ad.
                m_SQ.gameObject.SetActive(true);
                m_SQ.Setup(ADCP.GetSquareTexture(), ADCP.GetSquareURL());
                if (b_AutoShowSquare)
                {

                    m_SQ.Toggle(true);
                }
                else m_SQ.gameObject.SetActive(false);

            }
        }
    }

    void ToggleBanner(bool b)
    {
    }

    /// <summary>
    /// Needs m_SQ, which FindSQ fills only from Start when b_NeedSquare is set.
    /// </summary>
    public void ToggleSquare(bool b)
    {
        m_SQ.gameObject.SetActive(b);
        m_SQ.Toggle(b);
    }

    void HasSquare(GameObject go)
    {
        // Sends SetSquareAdStatus(false) to go and every child of go.
        go.BroadcastMessage("SetSquareAdStatus", false);
    }

    public static bool HasInterstitialAd()
    {
        return mgr.HasInterstitial();
    }

    public bool HasInterstitial()
    {
        return ADCP.HasInterstitialAd(true);
    }

    void ShowInterstitialAd()
    {
        ShowInterstitial(null);
    }

    public static void ShowInterstitialAd(GameObject _go)
    {
        mgr.ShowInterstitial(_go);
    }

    public void ShowInterstitial(GameObject go = null)
    {
        // ADCP tells the caller when its interstitial closes; with none loaded the caller is told
        // at once, so its flow carries on.
        if (ADCP.HasInterstitialAd(true)) ADCP.ShowInterstitialAd(go);
        else if (go != null) go.BroadcastMessage("OnInterstitialClosed");
    }

    void OnInterstitialClosed()
    {
        ADCP.Log("AdManager OnInterstitialClosed fired!");
    }

}
