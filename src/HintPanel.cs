/*
 * Drives a hint dialog that scales in and out with iTween and, when the player spends a hint, runs
 * two HintRoulette instances to pick a row and a column. The hint count lives in PlayerPrefs under
 * "TutorialSet". Closing the window ends in OnToggled, which either starts the roulettes or sends
 * OnHintWindowDismissed to the target. Each roulette reports back through HRfinished, HRbounced
 * and HRcolored, and each counter waits for both reports before acting.
 */
using UnityEngine;

public class HintPanel : MonoBehaviour {

	public static HintPanel Instance;
	
	// Scene
	
	public GameObject go_Window;
	public GameObject go_Roulette;
	public GameObject go_YNbuttons;
	public GameObject go_GetHintsBTNs;
	public GameObject go_StopBTN;
	public UILabel lbl_Num;
	
	/// <summary>
	/// True while the window is meant to be open; OnToggled reads it once the scale tween ends.
	/// </summary>
	bool b_Shown;
	GameObject go_Target;
	
	// Roulettes
	
	bool b_Shuffle;
	bool b_OnRoulette;
	public HintRoulette hr_COL;
	public HintRoulette hr_ROW;
	
	int i_RLcount;
	int i_BounceCount;
	int i_ColorCount;
	
	void Awake() {
		Instance = this;
		go_Roulette.SetActive(false);
		go_YNbuttons.SetActive(false);
		go_GetHintsBTNs.SetActive(false);
		go_StopBTN.SetActive(false);
	}
	
	void Start () {
	
	}

	void Update () {
	
	}
	
	void UpdateHintNum(){
		lbl_Num.text = "x " + PlayerPrefs.GetInt("TutorialSet", 0);
	}
	
	public void ToggleHintWindow(bool b, GameObject go = null){
		b_Shown = b;
		// Touch stays off during the tween; OnToggled turns it back on only when the window is
		// opening.
		TFGod.ToggleTouch(false);
		
		if(go != null){
			// A null go keeps the target from an earlier call, so later closes still notify it.
			go_Target = go;
		}
		
		if(b){
			UpdateHintNum();
			
			b_Shuffle = false;
			if(PlayerPrefs.GetInt("TutorialSet", 0) > 0){
				go_YNbuttons.SetActive(true);
				go_GetHintsBTNs.SetActive(false);
			} else {
				go_YNbuttons.SetActive(false);
				go_GetHintsBTNs.SetActive(true);
			}

      go_Window.transform.localScale = Vector3.zero;
      go_Window.SetActive(true);
			iTween.ScaleTo(go_Window, iTween.Hash("scale", Vector3.one, "time", 0.25f, "oncomplete", "OnToggled", "oncompletetarget", gameObject));
		} else {
				iTween.ScaleTo(go_Window, iTween.Hash("scale", Vector3.zero, "time", 0.25f, "oncomplete", "OnToggled", "oncompletetarget", gameObject));
		}
	}
	
	public void HRfinished(){
		i_RLcount ++;
		// Once both roulettes have stopped, both bounce, and their HRbounced calls then apply the
		// hint.
		if(i_RLcount == 2){
			i_RLcount = 0;
			i_BounceCount = 0;
			hr_COL.Bounce();
			hr_ROW.Bounce();
			AudioStore.PlayS("UI", "RouletteBounce", 1.0f, 0.0f);
		}
	}
	
	public void HRbounced(){
		i_BounceCount++;
		if(i_BounceCount == 2){
			go_StopBTN.SetActive(false);
			i_BounceCount = 0;
			PanelManager.Instance.DoHintOnRow(hr_ROW.currentNum);
			PanelManager.Instance.DoHintOnCol(hr_COL.currentNum);
		}
	}
	
	public void HRcolored(){
		i_ColorCount ++;
		if(i_ColorCount == 2){
			i_ColorCount = 0;
			BMtarget();
		}
	}
	
	void OnToggled(){
		if(b_Shown){
			TFGod.ToggleTouch(true);
		} else {
      go_Window.SetActive(false);
			if(b_Shuffle){
				BeginRoulette();
			} else {
				BMtarget();
			}
			
		}
	}
	
	void BMtarget(){
		if(go_Target != null){
			go_Target.SendMessage("OnHintWindowDismissed");
		}
	}
	
	void BTN_YES(){
		// Spends one hint and flags the close, so OnToggled starts the roulettes instead of
		// notifying the target.
		PlayerPrefs.SetInt("TutorialSet", PlayerPrefs.GetInt("TutorialSet", 0) - 1);
		b_Shuffle = true;
		ToggleHintWindow(false);
	}
	
	void BTN_NO(){
		ToggleHintWindow(false);
	}
	
	void BTN_More(){
		go_GetHintsBTNs.SetActive(false);
		HintShop.Instance.Toggle(true, gameObject);
	}
	
	void OnHintWindowClosed(){
		go_GetHintsBTNs.SetActive(true);
	}
	
	void OnGotVideoHint(){
		go_GetHintsBTNs.SetActive(true);
		b_Shuffle = true;
		ToggleHintWindow(false);
	}
	
	void OnGotDLC(){
		go_GetHintsBTNs.SetActive(false);
		go_YNbuttons.SetActive(true);
		UpdateHintNum();
	}
	
	void BTN_StopRoulette(){
		TFGod.ToggleTouch(false);
		go_StopBTN.SetActive(false);
		hr_COL.StopRoulette();
		hr_ROW.StopRoulette();
	}
	
	/// <summary>
	/// Each roulette gets its own random step count, 30 to 49, so the two stop at different
	/// moments.
	/// </summary>
	void BeginRoulette(){
		i_RLcount = 0;
			go_Roulette.SetActive(true);
			hr_ROW.Setup(Random.Range(30, 50));
			hr_COL.Setup(Random.Range(30, 50));
			TFGod.ToggleTouch(true);
			go_StopBTN.SetActive(true);
		
	}
	
}
