using UnityEngine;

/// <summary>
/// Asks for a rating once enough stages are cleared; Rate opens the store page and asks no more.
/// </summary>
public class AppRating : MonoBehaviour {

	static AppRating Instance;

	public GameObject go_Window;
	public AppRatingSetup m_Setup;
	public int i_Limit = 3;

	GameObject go_Target;

	void Awake() {
		Instance = this;
		go_Window.SetActive(false);
	}

	public static void AddToCount() {
		PlayerPrefs.SetInt("RatingCount", PlayerPrefs.GetInt("RatingCount", 0) + 1);
	}

	public static bool IsLimitReached() {
		return PlayerPrefs.GetInt("RatingDone", 0) == 0 && PlayerPrefs.GetInt("RatingCount", 0) >= Instance.i_Limit;
	}

	public static void Toggle(bool b, GameObject go = null) {
		if (go != null) {
			Instance.go_Target = go;
		}
		Instance.go_Window.SetActive(b);
		TFGod.ToggleTouch(b);
		if (!b && Instance.go_Target != null) {
			Instance.go_Target.SendMessage("OnAppRatingClosed");
		}
	}

	void BTN_Rate() {
		PlayerPrefs.SetInt("RatingDone", 1);
		Application.OpenURL(m_Setup.Android_URL);
		Toggle(false);
	}

	/// <summary>
	/// Asks again after as many stages more.
	/// </summary>
	void BTN_Later() {
		PlayerPrefs.SetInt("RatingCount", 0);
		Toggle(false);
	}
}
