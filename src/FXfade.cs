/*
 * Empty component: Start and Update do nothing.
 */
using UnityEngine;

public class FXfade : MonoBehaviour
{
    void Start()
    {
    }
    void Update()
    {
    }
}
