using UnityEngine;

/// <summary>
/// The in-game HUD: score and level, the pause, hint and marking buttons, and the turns of a level
/// that the board reports (panels faded, bomb found, stage cleared).
/// </summary>
public class HUDManager : MonoBehaviour
{
	public static HUDManager Instance;

	public GameController m_GC;
	public TimerBH m_Timer;
	public StageClearedBH m_SC;
	public UILabel lbl_Score;
	public UILabel lbl_Level;
	public GameObject go_Explosion;

	private int i_Score;

	void Awake()
	{
		Instance = this;
	}

	public void SetLevel(int _lvl)
	{
		lbl_Level.text = _lvl.ToString();
	}

	public void AddScore(int _score)
	{
		i_Score += _score;
		lbl_Score.text = i_Score.ToString();
	}

	public int GetScore()
	{
		return i_Score;
	}

	public void ResetScore()
	{
		i_Score = 0;
		lbl_Score.text = "0";
	}

	/// <summary>
	/// Play begins once the panels have faded in.
	/// </summary>
	public void OnPanelsFaded(float _alpha)
	{
		if (_alpha >= 1f)
		{
			PanelBH.b_Touchable = true;
			TFGod.ToggleTouch(true);
			m_Timer.SetActive(true);
		}
	}

	public void ShowExplosion(GameObject _go, bool _isPanel)
	{
		GameObject go = NGUITools.AddChild(_go, go_Explosion);
		go.GetComponent<ExplosionBH>().StartAnimation(_isPanel);
	}

	/// <summary>
	/// The run ends: the board freezes, then AfterFrozenPanels leads to the game over.
	/// </summary>
	public void FoundBomb()
	{
		PanelBH.b_Touchable = false;
		TFGod.ToggleTouch(false);
		m_Timer.SetActive(false);
		PanelManager.Instance.FreezeAllPanels();
	}

	public void AfterFrozenPanels()
	{
		// Leaves the frozen board in sight for a moment.
		iTween.ValueTo(gameObject, iTween.Hash("from", 0f, "to", 1f, "time", 2f, "oncomplete", "OnGameOver"));
	}

	private void OnGameOver()
	{
		m_GC.FadeToGameOver();
	}

	public void StageCleared()
	{
		PanelBH.b_Touchable = false;
		m_Timer.SetActive(false);

		AddScore(PanelManager.Instance.GetBonus());
		// The summary takes the stage's own time: AddToTotal carries the total's minute into it.
		m_SC.Setup(m_GC.i_Level, m_Timer.GetMin(), m_Timer.GetSec(), PanelManager.Instance.GetOpenedPanels(), PanelManager.Instance.GetBonus(), i_Score);
		m_Timer.AddToTotal();
		m_SC.ShowWindow();
	}

	private void BTN_Hint()
	{
		PanelBH.b_Touchable = false;
		m_Timer.SetActive(false);
		HintPanel.Instance.ToggleHintWindow(true, gameObject);
	}

	private void OnHintWindowDismissed()
	{
		PanelBH.b_Touchable = true;
		m_Timer.SetActive(true);
		TFGod.ToggleTouch(true);
	}
}
