/*
 * Holds inspector settings for iPad and iPhone screens: a flag for each device and X and Y
 * fractions for each. The fields have no defaults here, so they start at false and 0 unless set in
 * the inspector. Awake and Update have empty bodies. b_DEBUG is static, so a single value is
 * shared by every instance.
 */
using UnityEngine;

public class IOSMover : MonoBehaviour {

	public static bool b_DEBUG = false;

	[Tooltip("Should check to move for iPad in general?")]
	public bool b_iPad;
	[Tooltip("Percentage of iPad -- For instance when moving x 25%, the object goes to 0% on left, 25% of the way and 75% from left of the screen. Basically - increasing this INCREASES sprite size.")]
	public float iPadX;
	[Tooltip("Percentage of iPad -- For instance when moving x 75%, the object goes to 0% of the way and 75% of the window below. Basically - increasing this INCREASES sprite size.")]
	public float iPadY;

	[Tooltip("Should check to move for iPad 5 (iPhone!) in general?")]
	public bool b_iPhone5;
	[Tooltip("Percentage of iPhone 5, 6, 7, 8, X (iPhone!) -- For instance when moving x 25%, the object goes to 0% on left, 25% of the way and 75% from left of the screen. Basically - increasing this INCREASES sprite size.")]
	public float iPhoneX;
	[Tooltip("Percentage of iPhone 5, 6, 7, 8, X (iPhone!) -- For instance when moving x 75%, the object goes to 0% of the way and 75% of the window below. Basically - increasing this INCREASES sprite size.")]
	public float iPhoneY;


	void Awake () {
	}

	void Update () {
	}
}
