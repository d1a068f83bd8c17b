/*
 * Destroys the game object it is attached to as soon as it awakes.
 */
using UnityEngine;

public class DebugItem : MonoBehaviour {

    void Awake() {
        Destroy(gameObject);
    }
}
