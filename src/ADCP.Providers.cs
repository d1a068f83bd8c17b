/*
 * Coordinates the ad provider components on this GameObject: it passes static calls on to each
 * provider and combines their status. Awake gathers the providers into a_Ads. The loaders start
 * requests only while b_Active is set. Update then polls every frame: it first waits until every
 * provider is ready to load, then clears the interstitial or square loading flag once any provider
 * has one loaded, and finally, when every provider is done loading, sets b_Ready and pushes
 * BannerPosition out. Banner show, hide and rotation follow a single current provider index. The
 * static wrappers go through the shared instance, so an Awake must have run first.
 */
using UnityEngine;
using CYRETIX;


public partial class ADCP : MonoBehaviour {

	/// <summary>
	/// Assigned by the first Awake to run; every static helper dereferences it.
	/// </summary>
	public static ADCP instance;

	private Ad_Base[] a_Ads;
	/// <summary>
	/// -1 means no provider is chosen yet. Update sets it to 0 when loading finishes, and
	/// ToggleBanner picks the first provider with a loaded banner while it is still -1.
	/// </summary>
	private int i_CurrentBannerIdx = -1;

	private bool b_Loading = false;
	private bool b_LoadingFull = false;
	private bool b_LoadingSquare = false;
	private bool b_Ready = false;
	private bool b_ReadyToLoad = false;
	/// <summary>
	/// When false, the loaders do nothing and HasInterstitial and HasSquare report false; banner
	/// toggles and ShowInterstitial do not check it.
	/// </summary>
	private bool b_Active = true;
	public bool b_DebugMode;

	private GameObject go_Target;

	//Banner
	public AdPosition BannerPosition;		// >>>>>>>>>>>>>>>>>>>>>>>>>>>>>> Sets Top/Bot OR Left/Right
	public bool b_AlternateBanners;
	private bool b_BannerShown = false;

	// >>>>> INSTANCE STARTER

	public static void Log ( string _str ) {
		if ( instance.b_DebugMode ) {
			St.Log ( "[instance] - " + _str );
		}
	}

	void Awake () {
		if ( instance == null ) { instance = this; }
		if ( instance.a_Ads == null ) {
			// GetComponents returns every Ad_Base-derived component on this object in component
			// order, and that order is the priority used by every first-match lookup below.
			instance.a_Ads = GetComponents<Ad_Base>();
		}
	}

	// >>>>> START

	void Start () {
	}

	// >>>>> STATIC TOGGLES

	public static void Activate () {
		MonoBehaviour[] scripts = instance.gameObject.GetComponents <MonoBehaviour>();
		foreach ( MonoBehaviour script in scripts ) {
			// This enables every MonoBehaviour on the object, this one and all the providers
			// included.
			script.enabled = true;  // >> Activate All CYRETIX_Scripts
		}
	}

	public static void ToggleActive ( bool _b ) {
		instance.b_Active = _b;
	}

	public static void LoadAllAds () {
		instance.Load();
	}

	public static void LoadSquareAd () {
		instance.LoadSquare();
	}

	public static void LoadInterstitialAd () {
		instance.LoadInterstitial();
	}

	// >>>>> LOADERS

	private void Load () {
		if ( b_Active ) {
			for ( int i = 0; i < a_Ads.Length; i++ ) {
				a_Ads[i].Load();
			}
			// The flag is set even when a_Ads is empty; Update then finds 0 done out of 0 and
			// marks the set ready on its next pass.
			b_Loading = true;
		}
	}
	
	private void LoadSquare () {
		if ( b_Active ) {
			Log ( "LoadSquare " + a_Ads.Length );
			for ( int i = 0; i < a_Ads.Length; i++ ) {
				// HasSquare(false) asks only whether the provider supports squares, not whether
				// one is loaded, so only square-capable providers get a request.
				if ( a_Ads[i].HasSquare ( false ) ) {
					a_Ads[i].LoadSquare();
				}
			}
			b_LoadingSquare = true;
		}
	}
	
	private void LoadInterstitial () {
		if ( b_Active ) {
			for ( int i = 0; i < a_Ads.Length; i++ ) {
				if ( a_Ads[i].HasInterstitial ( false ) ) {
					a_Ads[i].LoadInterstitial();
				}
			}
			b_LoadingFull = true;
		}
	}
	
	// >>>>> UPDATE
	
	void Update () {
		if ( !b_ReadyToLoad ) {
			for ( int i = 0; i < a_Ads.Length; i++ ) {
				if ( !a_Ads[i].IsReadyToLoad() ) {
					// Returning here skips every later check in this frame until all providers
					// report ready.
					return;
				}
			}
			Log ( "ADCP b_ReadyToLoad" );
			b_ReadyToLoad = true;
		}
		if ( b_LoadingFull ) {
			for ( int i = 0; i < a_Ads.Length; i++ ) {
				if ( a_Ads[i].HasInterstitial ( true ) ) {
					b_LoadingFull = false;
					// The return ends this frame's pass early, so the square and banner checks run
					// on a later frame.
					return;
				}
			}
		}
		if ( b_LoadingSquare ) {
			for ( int i = 0; i < a_Ads.Length; i++ ) {
				if ( a_Ads[i].HasSquare ( true ) ) {
					b_LoadingSquare = false;
					return;
				}
			}
		}
		// Counts providers that have finished; when all have, banner index 0 is picked and the
		// stored position is pushed to them.
		if ( b_Loading ) {
			int doneCount = 0;
			for ( int i = 0; i < a_Ads.Length; i++ ) {
				// Example: with three providers where one is still Loading, doneCount is 2, which
				// is not 3, so this keeps waiting.
				doneCount += a_Ads[i].IsDoneLoading()?1:0;
			}
			if ( doneCount == a_Ads.Length ) {
				Log ( "Done loading! b_Ready = true!" );
				b_Loading = false;
				i_CurrentBannerIdx = 0;
				b_Ready = true;
				// This re-applies the stored position to each provider whose banner is now loaded.
				ToggleBannerPosition(BannerPosition);
			}
		}
	}

	// >>>>> PUBLIC CHECKS

	public static bool IsLoading () {
		return instance.b_Loading;
	}

	public static bool IsReady () {
		return instance.b_Ready;
	}

	public static bool IsReadyToLoad () {
		return instance.b_ReadyToLoad;
	}

	public static bool HasInterstitialAd ( bool loaded = true ) {
		return instance.HasInterstitial ( loaded );
	}

	public static bool HasSquareAd ( bool loaded = true ) {
		return instance.HasSquare ( loaded );
	}

	public bool HasBanner () {
		for ( int i = 0; i < a_Ads.Length; i++ ) {
			if ( a_Ads[i].HasBanner() ) {
				return true;
			}
		}
		return false;
	}

	public bool IsBannerShown () {
		return b_BannerShown;
	}

	/// <summary>
	/// Providers are checked in a_Ads order and the first match wins; loaded=false only asks
	/// whether any provider supports the type.
	/// </summary>
	public bool HasInterstitial ( bool loaded = true ) {
		if ( !b_Active ) { return false; }
		for ( int i = 0; i < a_Ads.Length; i++ ) {
			if ( a_Ads[i].HasInterstitial ( loaded ) ) {
				return true;
			}
		}
		return false;
	}

	public bool HasSquare ( bool loaded = true ) {
		if ( !b_Active ) { return false; }
		for ( int i = 0; i < a_Ads.Length; i++ ) {
			if ( a_Ads[i].HasSquare ( loaded ) ) {
				return true;
			}
		}
		return false;
	}

	// >>>>> TEXTURE GETTERS

	public static Texture2D GetBannerTexture () {
		return instance.GetBNRTexture();
	}

	public static string GetBannerURL () {
		return instance.GetBNRURL();
	}

	public static Texture2D GetSquareTexture () {
		return instance.GetSQTexture();
	}

	public static string GetSquareURL () {
		return instance.GetSQURL();
	}

	public Texture2D GetBNRTexture () {
		for ( int i = 0; i < a_Ads.Length; i++ ) {
			// The first provider in a_Ads order with a non-null texture wins; the three getters
			// below use the same rule.
			if ( a_Ads[i].GetBannerTexture() != null ) {
				return a_Ads[i].GetBannerTexture();
			}
		}
		return null;
	}

	public string GetBNRURL () {
		for ( int i = 0; i < a_Ads.Length; i++ ) {
			if ( a_Ads[i].GetBannerURL() != null ) {
				return a_Ads[i].GetBannerURL();
			}
		}
		return null;
	}

	public Texture2D GetSQTexture () {
		for ( int i = 0; i < a_Ads.Length; i++ ) {
			if ( a_Ads[i].GetSquareTexture() != null ) {
				return a_Ads[i].GetSquareTexture();
			}
		}
		return null;
	}

	public string GetSQURL () {
		for ( int i = 0; i < a_Ads.Length; i++ ) {
			if ( a_Ads[i].GetSquareURL() != null ) {
				return a_Ads[i].GetSquareURL();
			}
		}
		return null;
	}

	// >>>>> TOGGLES

	public void ToggleBanner () {
		// Hiding: the current provider is hidden, and with b_AlternateBanners the index moves to
		// the first other provider with a loaded banner, so the next show uses it. Example:
		// providers 0 and 1 both loaded, current 0, so the index becomes 1; the next hide moves it
		// back to 0.
		if ( b_BannerShown ) {
			b_BannerShown = false;
			a_Ads[i_CurrentBannerIdx].ToggleBanner ( b_BannerShown );
			if ( b_AlternateBanners ) {
				for ( int i = 0; i < a_Ads.Length; i++ ) {
					if ( a_Ads[i].HasBanner() && i != i_CurrentBannerIdx ) {
						i_CurrentBannerIdx = i;
						break;
					}
				}
			}
		} else {
			// Only the first show picks a provider; after that the stored index is reused.
			if ( i_CurrentBannerIdx == -1 ) {
				for ( int i = 0; i < a_Ads.Length; i++ ) {
					if ( a_Ads[i].HasBanner() ) {
						i_CurrentBannerIdx = i;
						break;
					}
				}
			}
			b_BannerShown = true;
			a_Ads[i_CurrentBannerIdx].ToggleBanner ( b_BannerShown );
		}
	}

	/// <summary>
	/// Hides a shown banner, then moves the index to the next provider after the current one that
	/// has a loaded banner, wrapping to the first loaded provider when the index is at the last
	/// slot. Example: with providers 0 to 2 and current 0, if 1 has no banner but 2 does, the index
	/// becomes 2. The banner is shown again only if it was shown before and change is true. The
	/// hiding call can already advance the index when b_AlternateBanners is on.
	/// </summary>
	public void ChangeBanner () {
		bool change = false;
		bool wasShown = false;
		if ( b_BannerShown ) {
			ToggleBanner();
			wasShown = true;
		}
		if ( i_CurrentBannerIdx == a_Ads.Length - 1 ) {
			// At the last index, change is set even if the search lands back on the same provider.
			change = true;
			for ( int i1 = 0; i1 < a_Ads.Length; i1++ ) {
				if ( a_Ads[i1].HasBanner() ) {
					i_CurrentBannerIdx = i1;
					break;
				}
			}
		}
		if ( !change ) {
			for ( int i1 = i_CurrentBannerIdx; i1 < a_Ads.Length; i1++ ) {
				if ( i1 != i_CurrentBannerIdx && a_Ads[i1].HasBanner() ) {
					i_CurrentBannerIdx = i1;
					change = true;
					break;
				}
			}
		}
		if ( change && wasShown ) {
			ToggleBanner();
		}
	}

	public void ToggleBannerPosition ( AdPosition _pos ) {
		// Stored so that Update can apply it again once loading finishes.
		BannerPosition = _pos;
		for ( int i = 0; i < a_Ads.Length; i++ ) {
			if ( a_Ads[i].HasBanner() ) {
				a_Ads[i].TogglePosition(_pos);
			}
		}
	}

	// >>>>> INTERSTITIAL

	public static void ShowInterstitialAd ( GameObject _go = null ) {
		instance.ShowInterstitial( _go );
	}
	public void ShowInterstitial ( GameObject go = null ) {
		// Kept so that OnInterstitialClosed can broadcast to this object; null means nothing is
		// notified.
		go_Target = go;
		for ( int i = 0; i < a_Ads.Length; i++ ) {
			// Only the first provider holding a loaded interstitial is shown.
			if ( a_Ads[i].HasInterstitial( true ) ) {
				Log ( "showing interstitial of Ad n."+i );
				a_Ads[i].ShowInterstitial();
				break;
			}
		}
	}

}
