/*
 * Animates the label on this object as the base text plus zero to three dots, stepping roughly
 * every 0.2 seconds of frame time.
 */
using UnityEngine;

public class LoadingLabelBH : MonoBehaviour {
	
	UILabel m_Label;
	private int dotcounter = 0;
	private float f_elapsed = 0.0f;
	private float f_goal = 0.2f;
	public string str_InitText = "Loading";
	
	// Use this for initialization
	void Awake() {
		m_Label = transform.GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
		if(f_elapsed < f_goal) {
			f_elapsed += Time.deltaTime;
		}else{
			f_elapsed = 0.0f;
			dotcounter++;
			string str = string.Empty +str_InitText;
			// Wraps the count 1, 2, 3, 0, so the fourth step drops all dots.
			if(dotcounter == 4) dotcounter = 0;
			if(dotcounter > 0) {
				for(int i=0; i < dotcounter; i++) str += ".";
			}
			
			m_Label.text = str;
		}
	}
}
