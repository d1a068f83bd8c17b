using UnityEngine;

public class iPad_Edition : MonoBehaviour {
    public Vector3 v3Pos;
    public Vector3 v3Size;
    
	// Use this for initialization
	void Start () {
        // Offsets the position and replaces the scale only when the global iPad flag is set.
        if (LordPanel.b_iPad) {
            transform.localPosition += v3Pos;
            transform.localScale = v3Size;
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
