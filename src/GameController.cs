using UnityEngine;

/// <summary>
/// A run of ten levels: the gate's story, each level's board, pause, the ending and the way back to
/// the title.
/// </summary>
public class GameController : MonoBehaviour
{
	public PanelManager m_PM;
	public HUDManager m_HUD;
	public TimerBH m_Timer;
	public PauseScreenBH m_Pause;
	public StageClearedBH m_SC;
	public DialogBH m_Dialog;
	public FaderBH m_Fader;
	public TitleBH m_Title;

	public int i_Level;
	public int i_LastLevel = 10;

	private bool b_Paused;
	private bool b_Ending;

	/// <summary>
	/// The title's fade target: a new run, after the gate's story.
	/// </summary>
	public void BeginFirstTime()
	{
		i_Level = 0;
		b_Ending = false;
		b_Paused = false;
		m_HUD.ResetScore();
		m_Timer.CompleteReset();
		ShowDialog(DIALOGUE_TOPIC.FOUND_GATE, "AfterFoundGate");
	}

	private void AfterFoundGate()
	{
		ShowDialog(DIALOGUE_TOPIC.ENTERING_GATE, "AfterEnteringGate");
	}

	private void AfterEnteringGate()
	{
		StartLevel(1);
	}

	private void ShowDialog(DIALOGUE_TOPIC _topic, string _after)
	{
		TFGod.ToggleTouch(true);
		m_Dialog.Setup(gameObject, _after);
		m_Dialog.Show((int)_topic);
	}

	/// <summary>
	/// Play begins when the panels have faded in (HUDManager.OnPanelsFaded).
	/// </summary>
	public void StartLevel(int _lvl)
	{
		i_Level = _lvl;
		GateBH.Instance.SetLevel(_lvl);
		m_HUD.SetLevel(_lvl);
		m_Timer.Reset();

		m_PM.MakeNewLevel(_lvl);
		m_PM.SetMarkingMode(GameModeMGR.IsMarking());
		m_PM.TogglePanels(true);

		MusicStore.ChangeTo("game");
		MusicStore.SetVolume(1f);
		MusicStore.Play();
	}

	public void TogglePause()
	{
		b_Paused = !b_Paused;

		PanelBH.b_Touchable = !b_Paused;
		m_Timer.SetActive(!b_Paused);

		if (b_Paused)
		{
			m_Pause.Show();
		}
	}

	/// <summary>
	/// The stage window's Next: the next level, the ending after the last one, and after the
	/// ending's Next the title.
	/// </summary>
	public void AfterStageClear()
	{
		if (b_Ending)
		{
			FadeToGameOver();
		}
		else if (i_Level < i_LastLevel)
		{
			StartLevel(i_Level + 1);
		}
		else
		{
			b_Ending = true;
			m_PM.TogglePanels(false);
			ShowDialog(DIALOGUE_TOPIC.ALLCLEAR, "AfterAllClear");
		}
	}

	private void AfterAllClear()
	{
		ShowDialog(DIALOGUE_TOPIC.FOUND_PRIZE, "AfterFoundPrize");
	}

	private void AfterFoundPrize()
	{
		ShowDialog(DIALOGUE_TOPIC.ENDING, "AfterEndingDialog");
	}

	private void AfterEndingDialog()
	{
		TFGod.ToggleTouch(false);
		m_SC.SetupEnding(m_Timer.GetTotalMin(), m_Timer.GetTotalSec(), m_HUD.GetScore());
		m_SC.ShowWindow();
	}

	public void FadeToGameOver()
	{
		TFGod.ToggleTouch(false);
		PanelBH.b_Touchable = false;

		m_Fader.Toggle(true);
		m_Fader.SetupFadeTarget(gameObject, "AfterGameOverFade");
		m_Fader.FadeTo(1f, 0.4f);
	}

	private void AfterGameOverFade()
	{
		MusicStore.Toggle(false);

		m_PM.Reset();
		m_Pause.Reset();
		m_SC.Reset();
		m_Timer.CompleteReset();
		b_Paused = false;
		b_Ending = false;

		Vector3 aux = m_Title.transform.localPosition;
		aux.y = 0f;
		m_Title.transform.localPosition = aux;
		m_Title.StartTitle();

		m_Fader.SetupFadeTarget(gameObject, "AfterTitleShown");
		m_Fader.FadeTo(0f, 0.4f);
	}

	private void AfterTitleShown()
	{
		TFGod.ToggleTouch(true);
		gameObject.SetActive(false);
	}
}
