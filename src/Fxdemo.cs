/*
 * Logs a line when AfterFlash or AfterFade is called; OnGUI draws nothing.
 */
using UnityEngine;

public class Fxdemo : MonoBehaviour
{
    void OnGUI()
    {
    }
    void AfterFlash()
    {
        Debug.Log("flash finished");
    }
    void AfterFade()
    {
        Debug.Log("fade finished");
    }
}
