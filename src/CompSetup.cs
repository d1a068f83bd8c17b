/*
 * Base for setup steps: Awake records a missing connection, and Setup, Activate and IsReady do
 * nothing or report false until a subclass overrides them.
 */
using UnityEngine;
using SimpleJSON;

public class CompSetup : MonoBehaviour
{
    protected bool b_Disconnected = false;
    protected bool b_Ready = false;

    public void Awake()
    {
        if(!CYRETIX.ConnectionMGR.HasInternet)
        {
            b_Disconnected = true;
        }
    }

    public virtual void Setup()
    {}

    public virtual void Activate()
    {}

    public virtual bool IsReady()
    {
        return false;
    }

}
