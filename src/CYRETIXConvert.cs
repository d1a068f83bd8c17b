/*
 * Converts between textures and base64 text. Decoding creates a 200 by 200 texture that LoadImage
 * resizes to the decoded image, and encoding writes the texture as JPG bytes first.
 */
using UnityEngine;
using System;

public class CYRETIXConvert : MonoBehaviour {

	public static Texture2D T2DfromSTR ( string _str ) {
		byte[] img_b = Convert.FromBase64String(_str);
		Texture2D return_t2d = new Texture2D(200,200);
		return_t2d.LoadImage( img_b );  // >> THIS IS THE TEXTURE2D
		return return_t2d;
	}

	public static string STRfromT2D ( Texture2D _t2d ) {
		byte[] imageBytes = _t2d.EncodeToJPG();
		return Convert.ToBase64String(imageBytes);
	}

}
