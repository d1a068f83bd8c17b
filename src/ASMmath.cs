/*
 * Static shorthands for vectors, colours and a full-screen rectangle. GetFormattedColor divides
 * every channel, alpha included, by 255, so (255, 128, 0) with the default alpha becomes about (1,
 * 0.5, 0, 1).
 */
using UnityEngine;

public class ASMmath {

	public static Vector3 V3 ( float _x, float _y , float _z = 0 ) {
		return new Vector3(_x,_y,_z);
	}

	public static Color GetColor ( float r, float g, float b, float a = 255f ) {
		return new Color( r,g,b,a );
	}

	public static Color GetFormattedColor ( float r, float g, float b, float a = 255f ) {
		return new Color( r,g,b,a ) / 255f;
	}

	public static Rect GetScreenRect () {
		return new Rect ( 0,0, Screen.width,Screen.height );
	}

	
}
