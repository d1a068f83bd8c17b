/*
 * At Start, logs the base64 JPG form of the assigned texture via CYRETIXConvert, or a notice when
 * none is assigned.
 */
using UnityEngine;

public class IMGxSTR : MonoBehaviour {

	public Texture2D tt;

	void Start () {
		if ( tt != null ) {
			string base64Texture = CYRETIXConvert.STRfromT2D ( tt );
			Debug.Log ( "tt -> \n"+base64Texture );
		} else {
			Debug.Log ( "tt IS NULL!" );
		}
	}

}
