/*
 * Keeps the first instance alive across scene loads, uses a static flag to destroy any later copy,
 * and stops the screen from sleeping.
 */
using UnityEngine;

public class CYRETIX_Parent : MonoBehaviour {

	public static bool b_InstanceFound = false;

	void Awake () {
		if ( b_InstanceFound ) {
			Destroy(gameObject);
			return;
		}
		b_InstanceFound = true;
		DontDestroyOnLoad(gameObject);

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

}
