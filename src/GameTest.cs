/*
 * Caches the GameController found on the same object when it awakes.
 */
using UnityEngine;

public class GameTest : MonoBehaviour {
	GameController gc;
	
	// Use this for initialization
	void Awake () {
		gc = GetComponent<GameController>();
	}
	
	void Start () {
		
	}

	void Update () {
		
	}	
}
