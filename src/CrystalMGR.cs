using UnityEngine;

/// <summary>
/// The level's 2s and 3s found so far against their counts (the total, a sum of values, is
/// PanelManager's to check).
/// </summary>
public class CrystalMGR : MonoBehaviour
{
	public static CrystalMGR Instance;
	public UILabel lbl_Cr2;
	public UILabel lbl_Cr3;

	private int i_NumCr2;
	private int i_NumCr3;
	private int i_FoundCr2;
	private int i_FoundCr3;

	void Awake()
	{
		Instance = this;
	}

	public void Setup(int _total, int _numCr2, int _numCr3)
	{
		i_NumCr2 = _numCr2;
		i_NumCr3 = _numCr3;
		i_FoundCr2 = 0;
		i_FoundCr3 = 0;
		UpdateLabels();
	}

	public void Add(int _num)
	{
		if (_num == (int)PanelGenerator.L_PANEL.CR2) i_FoundCr2++;
		else if (_num == (int)PanelGenerator.L_PANEL.CR3) i_FoundCr3++;
		UpdateLabels();
	}

	void UpdateLabels()
	{
		lbl_Cr2.text = i_FoundCr2 + "/" + i_NumCr2;
		lbl_Cr3.text = i_FoundCr3 + "/" + i_NumCr3;
	}
}
