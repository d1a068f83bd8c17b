/*
 * Shows a pop-up message that other code reaches through the static Instance set in Awake. Show
 * sets the panel alpha to 1 and scales y up to 1 over 0.75 s. AfterScale then fades the alpha from
 * 1 to 0 after a 0.2 s delay over 0.5 s, and AfterAlpha collapses y back to 0 and broadcasts to
 * the stored target. Show alone reuses the last target and message.
 */
using UnityEngine;

public class MessageBH : MonoBehaviour
{
	public static MessageBH Instance;
	public UIPanel UI_Panel;
	public UILabel UI_Label;

	private GameObject go_target;
	private string functionName;
	private Vector3 v3aux;

	private void Awake()
	{
		Instance = this;
	}

	public void SetAndShow(string _str, GameObject _go, string _msg)
	{
		this.UI_Label.text = _str;
		this.go_target = _go;
		this.functionName = _msg;

		this.Show();
	}

	public void SetText(string str)
	{
		this.UI_Label.text = str;
	}

	public void Show()
	{
		this.UI_Panel.alpha = 1f;
		// No oncompletetarget is given, so iTween calls AfterScale on this same object.
		iTween.ScaleTo( this.gameObject, iTween.Hash("y", 1f, "isLocal", true, "time", .75f, "oncomplete", "AfterScale") );
	}

	private void AfterScale()
	{
		iTween.ValueTo( this.gameObject, iTween.Hash("from", 1f, "to", 0f, "delay", 0.2f, "time", 0.5f, "onupdate", "OnFading", "oncomplete", "AfterAlpha") );
	}

	private void OnFading(float _f)
	{
		this.UI_Panel.alpha = _f;	
	}

	private void AfterAlpha()
	{
		this.v3aux = this.transform.localScale;
		this.v3aux.y = 0f;
		this.transform.localScale = this.v3aux;
		
		if(this.go_target)
		{
			this.go_target.BroadcastMessage(this.functionName);
		}
	}
}
