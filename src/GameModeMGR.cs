/*
 * Holds a global flag for marking versus uncovering, reached through the static Instance set in
 * Awake. Each toggle updates the label, icon and background color, and passes the flag to the
 * panel manager.
 */
using UnityEngine;

public class GameModeMGR : MonoBehaviour {
	
	public static GameModeMGR Instance;
	public UILabel lbl_desc;
	public UISprite ui_icon;
	
	public UISprite BG;
	
	bool b_Marking;
	
	void Awake()
	{
		Instance = this;
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	public static bool IsMarking()
	{
		return Instance.b_Marking;
	}
	
	void ToggleMarkFromBTN()
	{
		ChangeMode();
		Animate();
	}
	
	public void ChangeMode()
	{
		b_Marking = !b_Marking;
		
		lbl_desc.text = b_Marking ? "Strike Mode" : "Uncover Mode";
		ui_icon.spriteName = b_Marking ? "mouse_pencil" : "lupa";
		
		BG.color = b_Marking ? Color.yellow : Color.cyan;
		
		PanelManager.Instance.SetMarkingMode( b_Marking );
	}
	
	void Animate()
	{
		// MoveFrom starts 20 units lower locally and slides back up to the current position over
		// half a second.
		iTween.MoveFrom(gameObject, iTween.Hash("y", transform.localPosition.y-20, "time", 0.5f, "isLocal", true));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
