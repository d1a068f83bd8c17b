using UnityEngine;
using System;
using System.Diagnostics;

public class St {

	public static void Log ( string _str ) {
		#if UNITY_EDITOR
		#elif UNITY_WEBGL
		JavascriptLog(_str);
		#else
		UnityEngine.Debug.Log(_str);
		#endif
	}
	public static void Log ( object _obj ) {
		#if UNITY_EDITOR
		#elif UNITY_WEBGL
		JavascriptLog(_obj.ToString());
		#else
		UnityEngine.Debug.Log(_obj);
		#endif
		
	}
	static void JavascriptLog(string msg)
    {
        Application.ExternalCall("console.log", msg);
    }

    public static string GetClassName ( UnityEngine.Object _obj ) {
		return _obj.GetType().Name;
	}
	
}
