/*
 * Shares one UICamera found under the parent, and lets any code switch its touch and mouse input
 * on or off together.
 */
using UnityEngine;

public class LordPanelBH : MonoBehaviour {

	static LordPanelBH lp;
	static UICamera UI_Cam;

	void Start () {
        // Resets the time scale to normal and turns input on each time a panel starts.
        Time.timeScale = 1;
		if(lp == null) lp = this;
        UI_Cam = transform.parent.GetComponentInChildren<UICamera>();
        ToggleTouch(true);
	}
	
	public static bool CanTouch()
    {
        return UI_Cam.useTouch;
    }

    public static void ToggleTouch(bool _b)
    {
        // Does nothing until some LordPanelBH has run Start.
        if(lp == null) return;
        UI_Cam.useTouch = _b;
        UI_Cam.useMouse = _b;
    }
}
