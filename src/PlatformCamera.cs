using UnityEngine;

public class PlatformCamera : MonoBehaviour {
	public bool b_iPad;
	public float iPadSize = 0.9f;
	
	// Use this for initialization
	void Start () {
		// The camera is fetched but not used yet.
		Camera cam = transform.GetComponent<Camera>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
