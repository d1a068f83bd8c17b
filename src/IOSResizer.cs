/*
 * Holds inspector settings for iPad and iPhone screens: a flag for each device and X and Y scale
 * fractions for each. Defaults are 0.9 and 1 for iPad and 1.2 and 1 for iPhone. Start and Update
 * have empty bodies. b_DEBUG is static, so a single value is shared across every instance of the
 * class.
 */
using UnityEngine;

public class IOSResizer : MonoBehaviour {

	public static bool b_DEBUG = false;

	[Tooltip("Should check to resize for iPad?")]
	public bool b_iPad;
	[Tooltip("Percentage of iPad -- For instance when resizing x 25%, the object goes to 0% on left, 25% of the way and 75% from left of the screen. Basically - increasing this INCREASES sprite size.")]
	public float iPadX = 0.9f;
	[Tooltip("Percentage of iPad -- For instance when resizing x 75%, the object goes to 0% of the way and 75% of the window below. Basically - increasing this INCREASES sprite size.")]
	public float iPadY = 1f;

	[Tooltip("Should check to resize for iPad 5 (iPhone!)?")]
	public bool b_iPhone5;
	[Tooltip("Percentage of iPhone 5, 6, 7, 8, X (iPhone!) -- For instance when resizeing x 25%, the object goes to 0% on left, 25% of the way and 75% from left of the screen. Basically - increasing this INCREASES sprite size.")]
	public float iPhoneX = 1.2f;
	[Tooltip("Percentage of iPhone 5, 6, 7, 8, X (iPhone!) -- For instance when resizing x 75%, the object goes to 0% of the way and 75% of the window below. Basically - increasing this INCREASES sprite size.")]
	public float iPhoneY = 1;




	void Start () {
	}

	void Update () {
	}
}
