/*
 * Singleton options panel whose buttons toggle music and sound, each stored as a 0/1 PlayerPrefs
 * key, and update the icons, MusicStore and AudioStore to match. Awake sets the icons from saved
 * prefs and then deactivates the whole object, so it stays hidden until reactivated; BTN_Main
 * shows or hides the inner panel, and Hide closes both.
 */
using UnityEngine;

public class Options : MonoBehaviour {
	
	public static Options Instance;
	public UIPanel ui_Panel;
	public UISprite ui_Music;
	public UISprite ui_SFX;
	
	private bool b_Shown;
	
	// Use this for initialization
	void Awake () {
		Instance = this;
		// MusicState 1 means on, as the music prompt stores it; AudioState 0 means on, so a missing
		// key leaves sound enabled.
		ui_Music.spriteName = (PlayerPrefs.GetInt("MusicState",0) == (int)ON_OFF.ON) ? "musicON" : "musicOFF";
		ui_SFX.spriteName = (PlayerPrefs.GetInt("AudioState",0) == 0) ? "soundON" : "soundOFF";
		
		St.Log("AudioState is "+PlayerPrefs.GetInt("AudioState",0));
		b_Shown = false;
		ui_Panel.gameObject.SetActive(false);
		this.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void Hide() {
		b_Shown = false;
		ui_Panel.gameObject.SetActive(false);
		this.gameObject.SetActive(false);
	}
	
	private void BTN_Main() {
		AudioStore.PlayS("TITLE", "BTNclick", 1, 0);		
		b_Shown = !b_Shown;
		ui_Panel.gameObject.SetActive(b_Shown);
	}
	
	private void BTN_Music() {
		
		// Reads, flips and re-reads the key; the re-read value drives MusicStore and the icon.
		int m = PlayerPrefs.GetInt("MusicState",0);
		PlayerPrefs.SetInt("MusicState", m == (int)ON_OFF.OFF ? (int)ON_OFF.ON : (int)ON_OFF.OFF);
		m = PlayerPrefs.GetInt("MusicState",0);
		
		MusicStore.Toggle(m == (int)ON_OFF.ON);
		
		ui_Music.spriteName = (m == (int)ON_OFF.ON) ? "musicON" : "musicOFF";
		AudioStore.PlayS("TITLE", "BTNclick", 1, 0);		
	}
	
	private void BTN_Sound() {
		int s = PlayerPrefs.GetInt("AudioState",0);
		PlayerPrefs.SetInt("AudioState", s == 0 ? 1 : 0);
		s = PlayerPrefs.GetInt("AudioState",0);
		
		ui_SFX.spriteName = (s == 0) ? "soundON" : "soundOFF";
		// AudioState 1 means off, so it mutes AudioStore.
		AudioStore.b_Mute = (s == 1);
		AudioStore.PlayS("TITLE", "BTNclick", 1, 0);
	}
}
