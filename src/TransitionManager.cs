using UnityEngine;

/// <summary>
/// Screen transitions: after a delay the loading panel shows with the given text, the target gets
/// its function, and the panel hides again; an interstitial can show in between.
/// </summary>
public class TransitionManager : MonoBehaviour
{
	public static TransitionManager instance;

	public float f_ShowTime = 0.5f;

	private bool b_TransitionAd;
	private string str_Text;
	private GameObject go_Target;
	private string functionName;

	void Awake()
	{
		instance = this;
	}

	public void SetTransitionAd(bool _b)
	{
		b_TransitionAd = _b;
	}

	public void DoTransitionTo(string _str, GameObject _go, float _delay, string _FN)
	{
		str_Text = _str;
		go_Target = _go;
		functionName = _FN;
		iTween.ValueTo(gameObject, iTween.Hash("from", 0f, "to", 1f, "time", _delay, "oncomplete", "ShowLoading"));
	}

	private void ShowLoading()
	{
		LoadingPanelBH.LoadText = str_Text;
		LoadingPanelBH.Instance.gameObject.SetActive(true);

		// The transition goes on when the interstitial closes.
		if (b_TransitionAd && ADCP.HasInterstitialAd(true))
		{
			ADCP.ShowInterstitialAd(gameObject);
		}
		else
		{
			OnInterstitialClosed();
		}
	}

	private void OnInterstitialClosed()
	{
		if (go_Target && functionName != string.Empty)
		{
			go_Target.SendMessage(functionName);
		}
		iTween.ValueTo(gameObject, iTween.Hash("from", 0f, "to", 1f, "time", f_ShowTime, "oncomplete", "HideLoading"));
	}

	private void HideLoading()
	{
		LoadingPanelBH.Instance.gameObject.SetActive(false);
	}
}
