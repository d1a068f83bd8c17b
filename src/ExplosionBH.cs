/*
 * Plays an explosion as sprite frames: after StartAnimation, Update advances "expl"+index every
 * f_goal seconds. When the index reaches 6, it hides the sprite and destroys the object 0.25 s
 * later. The panel variant starts from frame 3.
 */
using UnityEngine;

public class ExplosionBH : MonoBehaviour {
	public UISprite UI_Main;
	int i_Index = 0;
	float f_elapsed = 0f;
	bool b_Animating;
	float f_goal = 0.065f;

	public void StartAnimation(bool _isPanel = false)
	{
		if(_isPanel)
		{
			UI_Main.spriteName = "expl3";
			i_Index = 3;
		}
		UI_Main.enabled = true;
		b_Animating = true;
	}

	void Update () {
		if(b_Animating)
		{
			if(f_elapsed < f_goal)
				f_elapsed += Time.deltaTime;
			else
			{
				i_Index++;
				f_elapsed = 0f;
				if(i_Index != 6)
					UI_Main.spriteName = "expl" + i_Index;
				else
				{
					b_Animating = false;
					UI_Main.enabled = false;
					Destroy(gameObject, 0.25f);
				}
			}
		}
	}
}
