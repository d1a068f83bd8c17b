using UnityEngine;

public class RouletteTest : MonoBehaviour {
    public static RouletteTest Instance;

    public HintRoulette rROW;
    public HintRoulette rCOL;

    public void BTN_Start() {
        // Each roulette gets its own random value from 40 to 59, since the int upper bound is
        // exclusive.
        rROW.Setup(Random.Range(40,60));
        rCOL.Setup(Random.Range(40,60));
    }

	// Use this for initialization
	void Awake () {
        Instance = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    private void ResetAllGOs() {
        
    }

}
