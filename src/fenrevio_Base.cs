/*
 * Gives subclasses a Log that prefixes messages with object and class name.
 */
using UnityEngine;

public class fenrevio_Base : MonoBehaviour {

	protected void Log(string _str) {
		St.Log("["+transform.name+" <"+St.GetClassName(this)+">] - "+_str);
	}
	
	
}
