/*
 * Scrolls this object's UITexture UV rectangle by f_Amount and f_AmountY each late update,
 * resetting it to 0,0,1,1 once x passes f_limit in the scroll direction; b_MovePosition turns this
 * off.
 */
using UnityEngine;

public class MovingClouds : MonoBehaviour {
    private UITexture uit;
    public bool b_MovePosition = false;
    public float f_Amount;
    public float f_AmountY;
    public float f_limit;
    private Rect myR;

	// Use this for initialization
	void Awake () {
        uit = gameObject.GetComponent<UITexture>();
	}
	
	void LateUpdate () {
        if (b_MovePosition) return;

        // A zero f_Amount never resets.
        if(f_Amount < 0) {
            if (uit.uvRect.x <= f_limit) uit.uvRect = new Rect(0, 0, 1, 1); 
        }
        if(f_Amount > 0) {
            if (uit.uvRect.x >= f_limit) uit.uvRect = new Rect(0, 0, 1, 1); 
        }
        myR = uit.uvRect;
        myR.x += f_Amount;
        myR.y += f_AmountY;
        uit.uvRect = myR;
	}
}
