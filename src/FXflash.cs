/*
 * Draws a full-screen texture whose alpha changes linearly over a set time. Setup resets the timer
 * and turns drawing on, Update advances the alpha, and OnGUI draws the texture. A fade-out
 * destroys its object when time runs out, while a fade-in stays drawn at full alpha.
 */
using UnityEngine;

public class FXflash : FXchild
{

    public bool b_FadeTo = false;
    public float f_Alpha = 1f;

    public override void Setup(Texture2D _t2d, float _time)
    {
        GUI_Main = new GUIStyle();
        GUI_Main.normal.background = _t2d;

        f_Elapsed = 0;
        f_Goal = _time;
        b_Finished = false;
        // A fade-in starts from transparent; a fade-out needs no start value, because Update sets
        // alpha from the timer.
        if (b_FadeTo) f_Alpha = 0;
        b_Active = true;
    }

    void Update()
    {
        if (b_Active)
        {
            if (f_Elapsed < f_Goal)
            {
                f_Elapsed += Time.deltaTime;
                // Example: with f_Goal 2 and f_Elapsed 0.5, a fade-in gives alpha 0.25 and a
                // fade-out gives 0.75. The final step can overshoot slightly past 1 or below 0.
                // With f_Goal 0, the else branch runs on the first frame, so there is no division.
                if (b_FadeTo)
                    f_Alpha = f_Elapsed / f_Goal;
                else
                    f_Alpha = 1f - f_Elapsed / f_Goal;
            }
            else
            {
                BM();

                if (!b_FadeTo)
                {
                    b_Active = false;
                    Destroy(gameObject);
                }
                else
                {
                    // Setting this after BM stops the callback from firing again while the fade-in
                    // keeps drawing.
                    b_Finished = true;
                }
            }
        }
    }

    void OnGUI()
    {
        if (b_Active)
        {
            GUI.color = ASMmath.GetColor(1, 1, 1, f_Alpha);
            GUI.Box(ASMmath.GetScreenRect(), string.Empty, GUI_Main);
        }
    }
}
