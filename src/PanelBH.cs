using UnityEngine;

/// <summary>
/// One panel of the 5x5 board: covered until clicked, then shows its number (1, 2, 3, or a bomb).
/// In marking mode a click toggles a strike mark instead.
/// </summary>
public class PanelBH : SpriteBH
{
	public static bool b_Touchable;

	public UISprite spr_Mark;

	private int i_Row;
	private int i_Col;
	private bool b_Uncovered;
	private bool b_Marking;
	private bool b_Marked;
	private bool b_Frozen;

	public void Setup(float _size, int _num, int _id, int _row, int _col)
	{
		i_Num = _num;
		i_ID = _id;
		i_Row = _row;
		i_Col = _col;

		spr_Panel.width = (int)_size;
		spr_Panel.height = (int)_size;
		spr_Panel.spriteName = "panel_covered";
		txt_Num.text = (_num == (int)PanelGenerator.L_PANEL.BOMB) ? string.Empty : _num.ToString();
		txt_Num.enabled = false;
		spr_Mark.enabled = false;
	}

	public void SetColor(Color _c)
	{
		spr_Panel.color = _c;
	}

	void OnClick()
	{
		if (!b_Touchable || b_Uncovered || b_Frozen)
			return;

		if (b_Marking)
		{
			b_Marked = !b_Marked;
			spr_Mark.enabled = b_Marked;
			AudioStore.PlayS("GAME", "mark");
			return;
		}

		b_Uncovered = true;
		spr_Mark.enabled = false;
		ShowNumber();
		AudioStore.PlayS("GAME", (i_Num == (int)PanelGenerator.L_PANEL.BOMB) ? "bomb" : "uncover");

		PanelManager.Instance.ShowPanelExplosion(gameObject);
		if (i_Num == (int)PanelGenerator.L_PANEL.CR2 || i_Num == (int)PanelGenerator.L_PANEL.CR3)
		{
			PanelManager.Instance.AddPS(this);
		}
		PanelManager.Instance.PanelClicked(i_ID, i_Num);
	}

	void ShowNumber()
	{
		spr_Panel.spriteName = (i_Num == (int)PanelGenerator.L_PANEL.BOMB) ? "panel_bomb" : "panel_open";
		txt_Num.color = Color.white;
		txt_Num.enabled = true;
	}

	public void SetMarking(bool _b)
	{
		b_Marking = _b;
	}

	/// <summary>
	/// Shows the number on a covered panel; it stays covered and can still be clicked.
	/// </summary>
	public void SetHinted()
	{
		if (!b_Uncovered)
		{
			txt_Num.color = Color.yellow;
			txt_Num.enabled = true;
		}
	}

	public bool IsUncovered()
	{
		return b_Uncovered;
	}

	public int GetNum()
	{
		return i_Num;
	}

	public int GetRow()
	{
		return i_Row;
	}

	public int GetCol()
	{
		return i_Col;
	}

	/// <summary>
	/// No more clicks; the board shows every number. Also reached as the "Freeze" message.
	/// </summary>
	public void Freeze()
	{
		b_Frozen = true;
		if (!b_Uncovered)
		{
			ShowNumber();
		}
	}
}
