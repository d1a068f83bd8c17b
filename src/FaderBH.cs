using UnityEngine;

/// <summary>
/// Covers and uncovers the screen with FXflash: a fade in (b_FadeTo) stays drawn once covered, a
/// fade out removes itself. Either sends the stored function to the stored target once, when done.
/// </summary>
public class FaderBH : MonoBehaviour
{
	public Texture2D t2d_Fade;

	private FXflash m_Cover;
	private GameObject go_Target;
	private string functionName;

	public void Toggle(bool _b)
	{
		gameObject.SetActive(_b);
	}

	public void SetupFadeTarget(GameObject _go, string _name)
	{
		go_Target = _go;
		functionName = _name;
	}

	/// <summary>
	/// Alpha 1 covers the screen, 0 uncovers it.
	/// </summary>
	public void FadeTo(float _alpha, float _time)
	{
		if (m_Cover)
		{
			Destroy(m_Cover.gameObject);
		}

		GameObject go = new GameObject("Fade");
		go.transform.parent = transform;
		m_Cover = go.AddComponent<FXflash>();
		m_Cover.b_FadeTo = _alpha > 0f;
		m_Cover.SetCallback(go_Target, functionName);
		m_Cover.Setup(t2d_Fade, _time);
	}
}
