/*
 * Singleton loading panel that hides itself on awake and, while shown, displays the static
 * LoadText plus zero to three dots, stepping about every 0.2 seconds.
 */
using UnityEngine;

public class LoadingPanelBH : MonoBehaviour {
	public static LoadingPanelBH Instance;

	public static string LoadText = string.Empty;
	UILabel m_Label;
	private int dotcounter = 0;
	private float f_elapsed = 0.0f;
	private float f_goal = 0.2f;

	// Use this for initialization
	void Awake() {
		Instance = this;
		gameObject.SetActive(false);
		// LoadText is reset here, so any text set before this panel awakes is overwritten.
		LoadText = "Loading";
		m_Label = transform.Find("Label").GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
		if(f_elapsed < f_goal) {
			f_elapsed += Time.deltaTime;
		}else{
			f_elapsed = 0.0f;
			dotcounter++;
			string str = string.Empty + LoadText;
			if(dotcounter == 4) dotcounter = 0;
			if(dotcounter > 0) {
				for(int i=0; i < dotcounter; i++) str += ".";
			}

			m_Label.text = str;
		}
	}
}
