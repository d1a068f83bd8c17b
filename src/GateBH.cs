using UnityEngine;

/// <summary>
/// The gate of the current level: its sprite and the colour the level's panels take.
/// </summary>
public class GateBH : MonoBehaviour
{
	public static GateBH Instance;
	public UISprite UI_Gate;

	public Color[] a_Colors = new Color[] {
		new Color(0.55f, 0.8f, 1f), new Color(0.5f, 1f, 0.7f), new Color(1f, 0.95f, 0.5f), new Color(1f, 0.75f, 0.45f), new Color(1f, 0.55f, 0.55f),
		new Color(1f, 0.55f, 0.9f), new Color(0.75f, 0.6f, 1f), new Color(0.6f, 0.65f, 1f), new Color(0.7f, 0.7f, 0.7f), new Color(1f, 0.85f, 0.3f)
	};

	private int i_Level = 1;

	void Awake()
	{
		Instance = this;
	}

	public void SetLevel(int _lvl)
	{
		i_Level = _lvl;
		UI_Gate.spriteName = "gate_" + _lvl;
	}

	public Color GetCurrentColor()
	{
		return a_Colors[(i_Level - 1) % a_Colors.Length];
	}
}
