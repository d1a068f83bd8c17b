/*
 * Singleton that forwards transitions and the transition-ad flag to TransitionManager.instance and
 * switches the UI camera's touch and mouse input together.
 */
using UnityEngine;

public class TFGod : MonoBehaviour {

    public static TFGod instance = null;
    public AudioSource mainBGM;
    public UICamera uicam;

    private bool b_TransitionAd;

    private bool b_BackPressed;

    private static bool b_Touch = false;

    void Awake() {
        instance = this;
    }

    // Use this for initialization
    void Start() {

    }
    

    public void TransitionTo(string _str, GameObject _go, float _delay = 0, string _FN = "")
    {
        TransitionManager.instance.DoTransitionTo(_str, _go, _delay, _FN);
    }

    /// <summary>
    /// Static, but reads instance, so Awake must have run first; b_Touch records the last value.
    /// </summary>
    public static void ToggleTouch(bool b) {
        b_Touch = b;
        instance.uicam.useTouch = b;
        instance.uicam.useMouse = b;
    }

    public void SetTransitionAd(bool _b) {
        TransitionManager.instance.SetTransitionAd(_b);
    }

}
