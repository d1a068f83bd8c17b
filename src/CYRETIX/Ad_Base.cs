/*
 * Base class for ad providers. It keeps a list of supported ad types and a parallel list of
 * statuses, matched by index. Subclasses fill l_AdTypes in Awake and then call PrepareStatuses,
 * which starts every type Asleep; SetAdStatus then updates a status by type. The Has checks report
 * support when loaded is false and a Loaded status when loaded is true. The virtual loaders,
 * getters and toggles do nothing or return null unless a subclass overrides them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace CYRETIX {
	public class Ad_Base : MonoBehaviour {

		protected List<AdType> l_AdTypes;
		protected List<AdStatus> l_AdStats;
		protected bool b_BannerShown;
		protected bool b_ReadyToLoad;

		/// <summary>
		/// Must run after l_AdTypes is assigned, because it sizes the status list from
		/// l_AdTypes.Count.
		/// </summary>
		protected void PrepareStatuses () {
			l_AdStats = new List<AdStatus> ();
			for ( int mm = 0; mm < l_AdTypes.Count; mm++ ) {
				l_AdStats.Add ( AdStatus.Asleep );
			}
		}

		public virtual void Load () {
		}

		public virtual void LoadSquare () {
		}

		public virtual void LoadInterstitial () {
		}

		public virtual void TogglePosition ( AdPosition _pos ) {
		}

		public virtual Texture2D GetBannerTexture () {
            return null;
        }

        public virtual string GetBannerURL () {
            return null;
        }

        public virtual Texture2D GetSquareTexture () {
            return null;
        }

        public virtual string GetSquareURL () {
            return null;
        }

        public virtual void ToggleBanner ( bool _b ) {
			
		}

		public virtual void ShowInterstitial () {
			
		}

		public virtual void ShowSquare () {
			
		}

		protected int GetAdTypeIndex ( AdType _type ) {
			for ( int i = 0; i < l_AdTypes.Count; i++ ) {
				if ( l_AdTypes[i] == _type ) {
					return i;
				}
			}
			// -1 marks a type this provider never registered.
			return -1;
		}

		protected void SetAdStatus ( AdType _type , AdStatus _stat ) {
			int t = GetAdTypeIndex ( _type );
			l_AdStats[t] = _stat;
		}

		public bool IsReadyToLoad () {

			return b_ReadyToLoad;
		}

		public bool IsDoneLoading () {
			// Any Loading status means not done. Asleep counts as done, so a type that was never
			// requested does not hold up ADCP. Example: Loaded, Loading, Asleep gives false.
			return !l_AdStats.Contains(AdStatus.Loading);
		}

		public bool HasBanner ( bool loaded = true ) {
			if ( l_AdTypes.Contains( AdType.Banner ) ) {
				int t = GetAdTypeIndex ( AdType.Banner );
				// With loaded false the call reports support only, whatever the status is.
				if ( loaded ) {
					return ( l_AdStats [ t ] == AdStatus.Loaded );
				} else {
					return true;
				}
			}
			return false;
		}

		public bool HasInterstitial ( bool loaded = true ) {
			if ( l_AdTypes.Contains( AdType.Interstitial ) ) {
				int t = GetAdTypeIndex ( AdType.Interstitial );
				if ( loaded ) {
					return ( l_AdStats [ t ] == AdStatus.Loaded );
				} else {
					return true;
				}
			}
			return false;
		}

		public bool HasSquare ( bool loaded = true ) {
			if ( l_AdTypes.Contains( AdType.Square ) ) {
				int t = GetAdTypeIndex ( AdType.Square );
				if ( loaded ) {
					return ( l_AdStats [ t ] == AdStatus.Loaded );
				} else {
					return true;
				}
			}
			return false;
		}

	}
}
