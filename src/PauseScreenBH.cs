/*
 * Pause overlay. Show lowers music to half and fades the panel in over 0.35s; only then are the
 * buttons and options shown. Continue restores the volume, hides the controls and fades out, and
 * the game unpauses only when that fade completes. Title sends the game to game over instead.
 * OnShowingBG drives both fades.
 */
using UnityEngine;

public class PauseScreenBH : MonoBehaviour 
{
	public GameController m_GC;
	public FaderBH m_Fader;
	public UIPanel UI_Panel;
	public UISprite UI_BG;
	public ButtonBH BTN_title;
	public ButtonBH BTN_continue;

	public AudioClip a_Yes;
	public AudioClip a_No;

	public GameObject go_BTNS;

	private void Start () 
	{
	}

	public void Show()
	{
		MusicStore.SetVolume(0.5f);
		UI_BG.enabled = true;

		iTween.ValueTo( gameObject, iTween.Hash("from", 0f, "to", 1f, 
		                                        "oncomplete", "OnBGShowed",
		                                        "time", 0.35f, 
		                                        "onupdatetarget", gameObject, 
		                                        "onupdate", "OnShowingBG") );
	}
	private void OnShowingBG(float _f)
	{
		UI_Panel.alpha = _f;
	}
	private void OnBGShowed()
	{
		// Buttons appear only after the fade-in finishes, so they cannot be pressed while the
		// background is still animating.
		go_BTNS.SetActive(true);
		Options.Instance.gameObject.SetActive(true);
	}

	public void ContinueClicked()
	{
		MusicStore.SetVolume(1f);

		go_BTNS.SetActive(false);
		Options.Instance.Hide();

		AudioStore.PlayS("TITLE", "BTNclick");

		iTween.ValueTo( gameObject, iTween.Hash("from", 1f, "to", 0f, 
		                                        "oncomplete", "OnBGHidden",
		                                        "time", 0.35f, 
		                                        "onupdatetarget", gameObject, 
		                                        "onupdate", "OnShowingBG") );
	}
	private void OnBGHidden()
	{
		// The unpause waits for the fade-out to end, so play resumes with the overlay fully gone.
		m_GC.TogglePause();
	}

	public void TitleClicked()
	{
		AudioStore.PlayS("TITLE", "BTNno");

		m_GC.FadeToGameOver();

		Options.Instance.Hide();
	}


	public void Reset()
	{
		// Restores the hidden starting state without any tween.
		go_BTNS.SetActive(false);
		UI_BG.enabled = false;
		UI_Panel.alpha = 0f;
	}

	private void DonateClicked()
	{
		Application.ExternalEval("window.open('http://www.justgiving.com/gamesaid/','_blank')");
	}
}
