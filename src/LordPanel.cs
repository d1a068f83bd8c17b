/*
 * Chooses the startup flow: if the TutorialDone preference exists it activates and starts the
 * intro, otherwise it writes a tutorial preference and starts the tutorial; static helpers switch
 * UI camera input.
 */
using UnityEngine;

public class LordPanel : MonoBehaviour {

	static LordPanel lp;
	public UICamera uicam;
	
	public GameObject go_AudioCheck;
	public GameObject go_Intro;
	public GameObject go_Tutorial;
	public GameObject go_Title;
	
	public static bool b_iPad = true; // CONVENIENCE VARIABLE
	
	void Awake() {

	}

	// Use this for initialization
	void Start () {
		lp = this;
		
		if(PlayerPrefs.HasKey("TutorialDone")) {
			go_Intro.SetActive(true);
			go_Intro.SendMessage("StartIntro");
		}else{
			SetPPrefs();
			go_Tutorial.SetActive(true);
			go_Tutorial.SendMessage("BeginTutorial");
		}
	}
	
	private void SetPPrefs() {
		PlayerPrefs.SetInt("TutorialSet", 5);
	}
	
	/// <summary>
	/// Needs Start to have run, since lp is assigned there.
	/// </summary>
	public static void ToggleTouch(bool b) {
		lp.uicam.useTouch = b;
		lp.uicam.useMouse = b;
	}
	public static bool CanTouch() {
		return (lp.uicam.useTouch && lp.uicam.useMouse);
	}
}
