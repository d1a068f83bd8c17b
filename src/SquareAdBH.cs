using UnityEngine;

/// <summary>
/// The square ad (tag "squareAD"): its image, and a click that opens its link.
/// </summary>
public class SquareAdBH : MonoBehaviour
{
	public UITexture UI_Image;

	public void Setup(Texture2D _t2d, string _url)
	{
		UI_Image.mainTexture = _t2d;
		MoreGamesBTN.sURL = _url;
	}

	public void Toggle(bool _b)
	{
		UI_Image.enabled = _b;
		GetComponent<BoxCollider>().enabled = _b;
	}
}
