/*
 * Relays the OnInterstitialClosed message that providers send on this object to the target last
 * passed to ShowInterstitial.
 */
using CYRETIX;
using UnityEngine;

public partial class ADCP : MonoBehaviour {

	void OnInterstitialClosed () {
		if ( go_Target ) {
			go_Target.BroadcastMessage ( "OnInterstitialClosed" );
		}
	}

}
