/*
 * Drives the title screen. PrepareTitle, sent after the intro fade, hides the intro and game
 * controller and starts music at full volume. The start button slides the buttons to x -600 and
 * then opens the DESCRIPTION dialog. Closing that dialog fades out the music and screen, and
 * PrepareGC then stops the music, restores the positions, lifts this screen to y 2000 and fades in
 * the game controller. The help button lowers the music to 0.2 until HelpBH's exit calls
 * AfterHelp.
 */
using UnityEngine;

public class TitleBH : MonoBehaviour
{
	public IntroBH m_Intro;
	public FaderBH m_Fader;
	public GameController m_GC;
	public HelpBH m_Help;
	public MusicController m_MC;
	
	public ButtonBH BTN_Start;

	public AudioClip a_StartClick;
	public AudioClip a_Exit;
	
	public DialogBH m_Dialog;
	
	public GameObject go_Title;
	public GameObject go_Buttons;
	
	public void PrepareTitle()
	{
		this.m_Intro.gameObject.SetActive(false);
		this.m_GC.gameObject.SetActive(false);
		this.StartTitle();
	}

	public void StartTitle()
	{
		Debug.Log("StartTitle");
		// The fade-out begun at the start of a run ends after PrepareGC's Stop, leaving volume 0.
		this.m_MC.setVolume(1f);
		this.m_MC.Play();
	}

	public void StartClicked()
	{
		Statics.PlaySound(this.BTN_Start.gameObject, iTween.Hash("audioclip", this.a_StartClick));

		// Buttons slide left, then the opening story shows; its close calls DialogFeedback.
		iTween.MoveTo( this.go_Buttons, iTween.Hash( "x", -600f, "isLocal", true, "oncomplete", "ShowDialog", "oncompletetarget", this.gameObject ) );
	}

	private void ShowDialog()
	{
		Debug.Log("ShowDialog");
		this.m_Dialog.Setup(this.gameObject, "DialogFeedback");
		this.m_Dialog.Show((int)DIALOGUE_TOPIC.DESCRIPTION);
	}

	private void DialogFeedback()
	{
		this.m_Fader.Toggle(true);
		this.m_MC.doFadeOut();
		this.m_Fader.SetupFadeTarget (this.gameObject, "PrepareGC");
		this.m_Fader.FadeTo(1f, 0.4f);
	}

	public void HelpClicked()
	{
		Statics.PlaySound(this.BTN_Start.gameObject, iTween.Hash("audioclip", this.a_StartClick));
		// Volume drops to 0.2 only while help is open; AfterHelp sets it back to 1.
		this.m_MC.setVolume(0.2f);

		this.m_Help.gameObject.SetActive(true);
		this.m_Help.Show(this.gameObject, "AfterHelp");
	}

	private void AfterHelp()
	{
		Statics.PlaySound(this.BTN_Start.gameObject, iTween.Hash("audioclip", this.a_Exit));
		this.m_MC.setVolume(1f);
	}

	public void PrepareGC()
	{
		this.m_MC.Stop();

		Vector3 aux = this.go_Title.transform.localPosition;
		aux.x = 0f;
		this.go_Title.transform.localPosition = aux;
		aux = this.go_Buttons.transform.localPosition;
		// Buttons return to x 0, which undoes the -600 slide from StartClicked.
		aux.x = 0f;
		this.go_Buttons.transform.localPosition = aux;
		aux = this.transform.localPosition;
		aux.y = 2000f;
		this.transform.localPosition = aux;

		this.m_GC.gameObject.SetActive(true);
		this.m_GC.transform.localPosition = Vector3.zero;
		this.m_Fader.SetupFadeTarget(this.m_GC.gameObject, "BeginFirstTime");
		// Fading to 0 reveals the game, and the game controller then receives BeginFirstTime.
		this.m_Fader.FadeTo(0f, 0.4f);
	}
	
	
	
	
	private void DonateClicked()
	{
		// Opens a page in a new browser window by running JavaScript in the hosting web page.
		Application.ExternalEval("window.open('http://www.justgiving.com/gamesaid/','_blank')");
	}
}
