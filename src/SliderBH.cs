/*
 * Numbered slider that can switch to a bomb sprite and can show a guide object aligned with its
 * own row or column.
 */
using UnityEngine;

public class SliderBH : SpriteBH 
{
	public GameObject go_Guide;

	private Vector3 v3_guidepos;
	private bool b_Horiz;
	private bool b_Bomb;

	public void Setup(int _num, bool _horiz, bool _bomb)
	{
		i_Num = _num;
		txt_Num.text = i_Num.ToString();
		b_Horiz = _horiz;
		b_Bomb = _bomb;

		// Non-bomb sliders keep the prefab's sprite. Only bomb sliders swap to the vertical or
		// horizontal bomb sprite.
		if(!_horiz)
		{
			if(_bomb)
			{
				spr_Panel.spriteName = "sliderBV"; 
			}
		}
		else
		{
			if(_bomb)
			{
				spr_Panel.spriteName = "sliderBH";
			}
		}
	}

	public void ShowGuide()
	{
		// The guide is repositioned only when it is hidden. Horizontal sliders copy their y into
		// it and vertical sliders copy their x, so the guide keeps its other coordinate.
		if(!go_Guide.activeInHierarchy)
		{
			v3_guidepos = go_Guide.transform.position;
			
			if(b_Horiz)
			{
				v3_guidepos.y = gameObject.transform.position.y;
			}
			else
			{
				v3_guidepos.x = gameObject.transform.position.x;
			}
			go_Guide.transform.position = v3_guidepos;
			
			go_Guide.SetActive(true);
		}
	}

	public void HideGuide()
	{
		if(go_Guide.activeInHierarchy)
		{
			go_Guide.SetActive(false);
		}
	}
}
