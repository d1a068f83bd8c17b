/*
 * Handles the opening yes/no choice about music. Either answer stores MusicState in PlayerPrefs,
 * changes the label, activates the title and fades to 1 over 0.4 s with PrepareTitle sent to the
 * title. Only YES plays the click sound. StartIntro turns touch input on through TFGod.
 */
using UnityEngine;

public class IntroBH : MonoBehaviour
{
	public FaderBH m_Fader;
	public TitleBH m_Title;

	public UILabel UI_Label;

	public AudioClip a_Click;

	private void Awake()
	{	}

	private void Start()
	{	}

	private void StartIntro()
	{
		TFGod.ToggleTouch(true);
	}

	private void YESClicked()
	{
		this.m_Fader.Toggle(true);
		
		PlayerPrefs.SetInt("MusicState", (int)ON_OFF.ON);
		this.UI_Label.text = "— — —";
		
		Statics.PlaySound(this.gameObject, iTween.Hash("audioclip", this.a_Click));
		this.m_Title.gameObject.SetActive(true);
		// The fade target is set before FadeTo starts, so PrepareTitle reaches the title once the
		// fade ends.
		this.m_Fader.SetupFadeTarget(this.m_Title.gameObject, "PrepareTitle");
		this.m_Fader.FadeTo(1f, 0.4f);
	}

	private void NOClicked()
	{
		m_Fader.Toggle(true);
		
		PlayerPrefs.SetInt("MusicState", (int)ON_OFF.OFF);
		this.UI_Label.text = "…\u00A0…\u00A0…";
		
		this.m_Title.gameObject.SetActive(true);
		this.m_Fader.SetupFadeTarget(this.m_Title.gameObject, "PrepareTitle");
		this.m_Fader.FadeTo(1f, 0.4f);
	}
}
