using UnityEngine;

public class LowCloudManager : MonoBehaviour {
    /// <summary>
    /// Holds references to five cloud textures; no behaviour yet.
    /// </summary>
    public UITexture c1;
    public UITexture c2;
    public UITexture c3;
    public UITexture c4;
    public UITexture c5;

    // Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
