/*
 * Builds a 5x5 grid of panels framed by four rows of five numbered sliders, using the arrays from
 * PanelGenerator. It then tracks which crystal panels have been uncovered until the stage is
 * cleared. MakeNewLevel needs Awake to have created the lists. It reads PanelGenerator.a_Sliders
 * only after makeLevel has filled it. l_Panels and l_Sliders own the spawned objects and are
 * emptied by both MakeNewLevel and Reset. PanelClicked compares the running crystal sum with the
 * level's total, then hands the bonus and the clear to HUDManager. Fades change only
 * m_UIPanel.alpha.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelManager : MonoBehaviour 
{
	/// <summary>
	/// Static handle assigned in Awake, so it points at whichever instance woke last.
	/// </summary>
	public static PanelManager Instance;
	public HUDManager m_HUD;
	public UIPanel m_UIPanel;

	/// <summary>
	/// Holds the 5x5 cell values, indexed [row, col]. a_Sliders rows 0 to 3 feed the top, bottom,
	/// left and right slider lines, with five entries each.
	/// </summary>
	public int[,] a_Nums;
	public int[,] a_Sliders;

	/// <summary>
	/// Grid spacing is f_PanelSize + 5 = 65. Starting from (-130, 180), panels cover -130 to 130 on
	/// both axes, and the sliders sit at ±180, outside the grid.
	/// </summary>
	protected float f_PanelSize = 60f;
	
	public GameObject go_Panel;
	public GameObject go_SliderH;
	public GameObject go_SliderV;
	public ParticleSystem ps_GetCr23;

	protected List<PanelBH> l_Panels;
	protected List<SliderBH> l_Sliders;

	/// <summary>
	/// i_NumTotals is the sum of every CR2/CR3 cell value in the level. i_NumCount is the sum of
	/// the values clicked so far. The stage clears when the two are equal.
	/// </summary>
	protected int i_NumTotals;
	protected int i_NumCount;
	protected Vector3 startPos = new Vector3(-130, 180, -1);

	protected int i_OpenedPanels;
	protected int i_Bonus;

	private bool b_StageClear;
	
	void Awake () 
	{
		Instance = this;
		l_Panels = new List<PanelBH>();
		l_Sliders = new List<SliderBH>();
		
		startPos = new Vector3(-130, 180, -1);
	}

	public void MakeNewLevel(int _lvlnum)
	{
		gameObject.SetActive(true);

		i_OpenedPanels = 0;
		i_Bonus = 0;
		
		a_Nums = PanelGenerator.makeLevel(_lvlnum);
		a_Sliders = PanelGenerator.a_Sliders;

		// Old panels and sliders are destroyed before the lists are cleared, so the new level's
		// lists hold only freshly spawned objects.
		if(l_Panels.Count > 0)
		{
			for(int i = 0; i < l_Panels.Count; i++)
			{
				Destroy(l_Panels[i].gameObject);
			}
			for(int i = 0; i < l_Sliders.Count; i++)
			{
				Destroy(l_Sliders[i].gameObject);
			}

		}
		l_Panels.Clear();
		l_Sliders.Clear();

		GameObject go;
		Vector3 pos = startPos;

		// j is a running row-major id from 0 to 24. For example, row 2, column 3 gets id 13.
		int j = 0;
		int numCr2 = 0;
		int numCr3 = 0;

		for(int j2 = 0; j2 < 5; j2++)
		{
			go = NGUITools.AddChild(gameObject, go_SliderV);
			go.transform.localPosition = pos;
			go.name = "SlV_P0_C" + j2;

			SliderBH sl = go.GetComponent<SliderBH>();
			// The top line uses a_Sliders row 0 and is vertical and non-bomb. The bottom line at y
			// = -180 uses row 1 with the bomb flag.
			sl.Setup(a_Sliders[0,j2], false, false);

			l_Sliders.Add(sl);

			pos.x += (f_PanelSize + 5);
		}
		pos.x = startPos.x;
		pos.y = -startPos.y;

		for(int j3 = 0; j3 < 5; j3++)
		{
			go = NGUITools.AddChild(gameObject, go_SliderV);
			go.transform.localPosition = pos;
			go.name = "SlV_B0_C" + j3;

			SliderBH sl = go.GetComponent<SliderBH>();
			sl.Setup(a_Sliders[1,j3], false, true);

			l_Sliders.Add(sl);

			pos.x += (f_PanelSize + 5);
		}

		// The left column starts at (-180, 130) and steps down 65 each time. The right column
		// repeats this at x = 180, using row 3 with the bomb flag.
		pos.x = -startPos.y;
		pos.y = -startPos.x;
		
		for(int k = 0; k < 5; k++)
		{
			go = NGUITools.AddChild(gameObject, go_SliderH);
			go.transform.localPosition = pos;
			go.name = "SlH_P0_F" + k;

			SliderBH sl = go.GetComponent<SliderBH>();
			sl.Setup(a_Sliders[2,k], true, false);

			l_Sliders.Add(sl);

			pos.y -= (f_PanelSize + 5);
		}

		pos.x = startPos.y;
		pos.y = -startPos.x;
		
		for(int k = 0; k < 5; k++)
		{
			go = NGUITools.AddChild(gameObject, go_SliderH);
			go.transform.localPosition = pos;
			go.name = "SlH_B0_F" + k;

			SliderBH sl = go.GetComponent<SliderBH>();
			sl.Setup(a_Sliders[3,k], true, true);

			l_Sliders.Add(sl);

			pos.y -= (f_PanelSize + 5);
		}


		pos.x = startPos.x;
		pos.y = -startPos.x;
		i_NumTotals = 0;
		i_NumCount = 0;

		PanelBH pnl;
		for(int r = 0; r < 5; r++)
		{
			for(int c = 0; c < 5; c++)
			{
				go = NGUITools.AddChild(gameObject, go_Panel);
				go.transform.localPosition = pos;
				go.name = "Pnl_F" + r + "C" + c;
				
				pnl = go.GetComponent<PanelBH>();
				
				if(a_Nums[r, c] == (int)PanelGenerator.L_PANEL.CR2 || a_Nums[r, c] == (int)PanelGenerator.L_PANEL.CR3)
				{
					i_NumTotals += a_Nums[r, c];
				}
				
				if(a_Nums[r, c] == (int)PanelGenerator.L_PANEL.CR2)
				{
					numCr2++;
				}
				else if(a_Nums[r, c] == (int)PanelGenerator.L_PANEL.CR3)
				{
					numCr3++;
				}
				
				pnl.Setup(f_PanelSize, a_Nums[r, c], j, r, c);
				pnl.SetColor(GateBH.Instance.GetCurrentColor());
				l_Panels.Add(pnl);
				
				pos.x += (f_PanelSize + 5);
				j++;
			}
			pos.x = startPos.x;
			pos.y -= (f_PanelSize + 5);
		}
		// Panels start untouchable once the level is built.
		PanelBH.b_Touchable = false;
		
		// CrystalMGR receives the value total and the count of each crystal kind tallied in the
		// loop above.
		CrystalMGR.Instance.Setup(i_NumTotals, numCr2, numCr3);
	}
	
	public void SetMarkingMode(bool _b)
	{
		for(int i = 0; i < l_Panels.Count; i++)
		{
			l_Panels[i].SetMarking(_b);
		}
	}

	public void TogglePanels(bool _b, float _delay = 0.0f)
	{
		float fromX = 0f;
		float toX = 0f;

		if(_b)
		{
			toX = 1f;
		}
		else
		{
			fromX = 1f;
		}

		// Tweens alpha from 0 to 1 when showing or from 1 to 0 when hiding, over 0.5s after
		// _delay. OnFaded passes the final alpha to the HUD, which tells it which direction
		// finished.
		iTween.ValueTo( gameObject, iTween.Hash("from", fromX, "to", toX, "delay", _delay, "time", 0.5f, 
                                                "onupdatetarget", gameObject, 
		                                        "onupdate", "OnTogglingAlpha",
		                                        "oncomplete", "OnFaded") );


	}

	private void OnTogglingAlpha(float _f)
	{
		m_UIPanel.alpha = _f;
	}
	
	protected virtual void OnFaded()
	{
		m_HUD.OnPanelsFaded(m_UIPanel.alpha);
	}

	public virtual void ShowPanelExplosion(GameObject _go)
	{
		m_HUD.ShowExplosion(_go, true);
	}

	/// <summary>
	/// Crystal clicks add value × 100 to the score before the bomb check. i_OpenedPanels counts
	/// every click, bombs included.
	/// </summary>
	public virtual void PanelClicked(int _id, int _num)
	{
		if(_num == (int)PanelGenerator.L_PANEL.CR2 || _num == (int)PanelGenerator.L_PANEL.CR3)
		{
			HUDManager.Instance.AddScore(_num * 100);
		}

		i_OpenedPanels++;

		if(_num == (int)PanelGenerator.L_PANEL.BOMB)
		{
			m_HUD.FoundBomb();
		}
		else
		{
			if(_num == (int)PanelGenerator.L_PANEL.CR2 || _num == (int)PanelGenerator.L_PANEL.CR3)
			{
				i_NumCount += _num;
				CrystalMGR.Instance.Add(_num);
			}
			
			// Checked on every non-bomb click. If a level has no crystals, so that both values are
			// 0, the first safe click clears it.
			if(i_NumCount == i_NumTotals)
			{
				TFGod.ToggleTouch(false);
				CalculateBonus();
				
				b_StageClear = true;
				
				m_HUD.StageCleared();
			}
		}
	}
	public void AddPS(PanelBH _pnl)
	{
		GameObject go = Object.Instantiate(ps_GetCr23.gameObject) as GameObject;
		go.transform.parent = _pnl.transform;
		go.transform.localPosition = Vector3.zero;

		// CR3 panels get green particles; any other panel keeps the prefab's color.
		if(_pnl.GetNum() == (int)PanelGenerator.L_PANEL.CR3)
		{
			go.GetComponent<ParticleSystem>().startColor = Color.green;
		}

		go.GetComponent<ParticleAD>().Setup(0.0f);
	}

	/// <summary>
	/// Adds value × 100 for each uncovered panel. If any uncovered panel is EMPTY, the bonus
	/// becomes 0 and the scan stops. For example, uncovered cells of 2, 3 and 2 give 700, but one
	/// uncovered EMPTY gives 0.
	/// </summary>
	private void CalculateBonus()
	{
		for(int i = 0; i < l_Panels.Count; i++)
		{
			if(l_Panels[i].IsUncovered())
			{
				if(l_Panels[i].GetNum() != (int)PanelGenerator.L_PANEL.EMPTY)
				{
					i_Bonus += l_Panels[i].GetNum() * 100;
				}
				else
				{
					i_Bonus = 0;
					break;
				}
			}
		}
	}

	public int GetOpenedPanels()
	{
		return i_OpenedPanels;
	}
	
	public int GetBonus()
	{
		return i_Bonus;
	}

	public virtual void FreezeAllPanels()
	{
		float fdelay = 0f;

		for(int i = 0; i < l_Panels.Count; i++)
		{
			// Staggers a delayed "Freeze" message by 0.05s per panel, starting at 0.2s. With 25
			// panels, the last fires at 1.4s. Freeze is also called directly right away, and the
			// HUD is told before any delayed message runs.
			iTween.ScaleTo(l_Panels[i].gameObject, iTween.Hash("time", 0f, "delay", 0.2f + fdelay, "oncomplete", "Freeze"));
			fdelay += 0.05f;
			
			l_Panels[i].Freeze();
		}

		m_HUD.AfterFrozenPanels();
	}

	public void DoHintOnRow(int _i)
	{
		for(int i = 0; i < l_Panels.Count; i++)
		{
			// Marks every panel whose stored row matches, whatever its value.
			if(l_Panels[i].GetRow() == _i)
			{
				l_Panels[i].SetHinted();
			}
		}
	}
	
	public void DoHintOnCol(int _i)
	{
		for(int i = 0; i < l_Panels.Count; i++)
		{
			if(l_Panels[i].GetCol() == _i)
			{
				l_Panels[i].SetHinted();
			}
		}
	}

	/// <summary>
	/// Returns to an empty, invisible state: alpha 0, spawned objects destroyed, lists cleared, and
	/// the stage-clear flag lowered.
	/// </summary>
	public void Reset()
	{
		m_UIPanel.alpha = 0f;
		
		if(l_Panels.Count > 0)
		{
			for(int i = 0; i < l_Panels.Count; i++)
			{
				Destroy(l_Panels[i].gameObject);
			}
			for(int i = 0; i < l_Sliders.Count; i++)
			{
				Destroy(l_Sliders[i].gameObject);
			}
			
		}
		l_Panels.Clear();
		l_Sliders.Clear();

		b_StageClear = false;
	}
}
