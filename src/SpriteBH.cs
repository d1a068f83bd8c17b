/*
 * Holds the sprite, number label, value and id that SliderBH builds on.
 */
using UnityEngine;

public class SpriteBH : MonoBehaviour 
{
	public UISprite spr_Panel;
	public UILabel txt_Num;
	public int i_Num = -1;
	public int i_ID = -1;

	void Start () 
	{
	
	}
	
	void Update () 
	{
	
	}
}
