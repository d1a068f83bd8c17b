using UnityEngine;
using System;

public class YT_Convert : MonoBehaviour {
	
	
	public YT_Convert () {
		
	}

    /// <summary>
    /// Expects valid base64 image data; the 200x200 size is replaced by the loaded image's size.
    /// </summary>
    public static Texture2D T2DfromSTR(string _str) {
        
        // Decode it
        byte[] decb = System.Convert.FromBase64String(_str);
        
        // Load image back into t2d
        Texture2D t2d = new Texture2D(200, 200);
        t2d.LoadImage(decb);
        
        return t2d;
    }

    /// <summary>
    /// The texture must be readable for EncodeToJPG; the JPG bytes are returned as base64.
    /// </summary>
    public static string STRfromT2D(Texture2D _t2d) {
        // Encode to JPG
        byte[] t = _t2d.EncodeToJPG();

        // Encode to string
        return System.Convert.ToBase64String(t);
    }
}
