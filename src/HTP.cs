/*
 * Runs a how-to-play panel that slides in and out vertically and shows one of three tabbed pages
 * at a time. Toggle turns touch off, lowers the music while the panel is open, and tweens to y 0
 * or 1500. AfterToggle then turns touch back on, and either hides the object that opened the panel
 * or deactivates the panel itself. Start registers Instance and hides the panel, and OnEnable
 * resets it to the first page each time it appears.
 */
using UnityEngine;

public class HTP : MonoBehaviour {

	public static HTP Instance;
	
	public UISprite BG;
	
	public UIPanel PNL1;
	public UIPanel PNL2;
	public UIPanel PNL3;
	public UISprite BTN1;
	public UISprite BTN2;
	public UISprite BTN3;
	
	/// <summary>
	/// Records whether the last Toggle was opening, so AfterToggle knows what to do once the tween
	/// finishes.
	/// </summary>
	bool b_AfterToggle;
	
	GameObject go_Target;
	public GameObject go_Intro;
	
	// Use this for initialization
	void Start () {
		
		Instance = this;
		gameObject.SetActive(false);
	}
	
	void OnEnable()
	{
		BTN_Basics();
	}
	
	public void Toggle(bool b, GameObject _go=null)
	{
		TFGod.ToggleTouch(false);
		float _targetY = b ? 0 : 1500;
		b_AfterToggle = b;
		go_Target = _go;
		
		MusicStore.SetVolume( b ? 0.2f : 1f );
		
		// When closing, the object that opened the panel is shown again right away, before the
		// slide-out begins.
		if(!b && _go != null)
			_go.SetActive(true) ;	
		
		iTween.MoveTo(gameObject, iTween.Hash("y", _targetY, "time", 0.5f, "isLocal", true, "oncomplete", "AfterToggle"));
	}
	
	void AfterToggle()
	{
		if( b_AfterToggle )
		{
			if( go_Target != null )
				go_Target.SetActive(false);
			TFGod.ToggleTouch(true);
		}
		else
		{
			TFGod.ToggleTouch(true);
			gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// The first launch's tutorial: closing it goes on to the music prompt.
	/// </summary>
	void BeginTutorial()
	{
		Toggle(true, go_Intro);
	}
	
	void BTN_Close()
	{
		PlayerPrefs.SetInt("TutorialDone", 1);
		// Passing go_Target back makes the closing Toggle show again whatever object this panel
		// hid when it opened.
		Toggle(false, go_Target);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void BTN_Basics()
	{
		// Returns early when this page is already shown, so no click sound plays; the other two
		// tab methods follow the same pattern.
		if( PNL1.gameObject.activeInHierarchy )
			return;
		AudioStore.PlayS("TITLE", "BTNclick", 1, 0);
		
		PNL2.gameObject.SetActive(false);
		PNL3.gameObject.SetActive(false);
		BG.color = Color.white;
		BTN2.spriteName="button_idle";
		BTN2.color=Color.white;
		BTN3.spriteName="button_idle";
		BTN3.color=Color.white;
		BTN1.spriteName="button_click";
		BTN1.color=Color.yellow;
		PNL1.gameObject.SetActive(true);
	}
	
	void BTN_Snitch()
	{
		if( PNL2.gameObject.activeInHierarchy )
			return;
		AudioStore.PlayS("TITLE", "BTNclick", 1, 0);
		
		PNL1.gameObject.SetActive(false);
		PNL3.gameObject.SetActive(false);
		BG.color = Color.yellow;
		BTN1.spriteName="button_idle";
		BTN1.color=Color.white;
		BTN3.spriteName="button_idle";
		BTN3.color=Color.white;
		BTN2.spriteName="button_click";
		BTN2.color=Color.yellow;
		PNL2.gameObject.SetActive(true);
	}
	
	void BTN_Mode()
	{
		if( PNL3.gameObject.activeInHierarchy )
			return;
		AudioStore.PlayS("TITLE", "BTNclick", 1, 0);
		
		PNL1.gameObject.SetActive(false);
		PNL2.gameObject.SetActive(false);
		BG.color = Color.green;
		BTN1.spriteName="button_idle";
		BTN1.color=Color.white;
		BTN2.spriteName="button_idle";
		BTN2.color=Color.white;
		BTN3.spriteName="button_click";
		BTN3.color=Color.yellow;
		PNL3.gameObject.SetActive(true);
	}
}
