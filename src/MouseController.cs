/*
 * Each frame, moves the UI_Mouse sprite to the world point under the cursor, converting through
 * m_Camera at depth zero.
 */
using UnityEngine;

public class MouseController : MonoBehaviour 
{
	public Camera m_Camera;
	public UISprite UI_Mouse;
	
	void Start () 
	{
	}
	
	void Update () 
	{
		Vector3 inputPos = Input.mousePosition;
		Vector3 mousePos = m_Camera.ScreenToWorldPoint(new Vector3(inputPos.x, inputPos.y, 0f));
		UI_Mouse.transform.position = mousePos;
	}
}
