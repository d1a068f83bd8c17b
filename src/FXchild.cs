using UnityEngine;

/// <summary>
/// Base for screen effects; when done it broadcasts a named message to a target object.
/// </summary>
public class FXchild : MonoBehaviour
{
    protected float f_Elapsed = 0;
    protected float f_Goal = 0;
    protected GUIStyle GUI_Main;
    protected GameObject go_Target;
    protected string str_FunctionName;
    protected bool b_Active = false;
    public bool b_Finished = false;

    public void SetCallback(GameObject _go, string _functionName)
    {
        go_Target = _go;
        str_FunctionName = _functionName;
    }

    public virtual void Setup(Texture2D _t2d, float _time)
    {

    }

    protected void BM()
    {
        // Sent once, when the effect first ends; b_Active is left to the effect, so a fade stays
        // drawn. With no target nothing is sent.
        if (go_Target != null && !b_Finished)
        {
            go_Target.BroadcastMessage(str_FunctionName);
        }
    }
}
