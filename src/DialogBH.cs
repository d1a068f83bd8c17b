/*
 * Shows a paged dialog. Show clears every line and slides the panel to local y -200. When the
 * slide ends, StartText loads page i_DialogCount of the topic from Statics and starts the first
 * SDLine typing. Each finished line calls nextLine, which starts the next one until the page is
 * done. A click first reveals the whole page, then turns pages. After the last page, SkipClicked
 * slides the panel to y -500, and AfterClose broadcasts functionName to the object given to Setup.
 */
using System.Collections.Generic;
using UnityEngine;

public class DialogBH : MonoBehaviour
{
	public SDLine[] l_Lines;
	public UISprite UI_Face;

	public int linecount;
	public bool b_FinishedText;

	public GameObject go_Target;
	public string functionName;

	public GameObject go_BG;
	public BoxCollider m_Box;

	public AudioClip a_Click;
	public AudioClip a_Exit;

	private int i_Topic;
	private int i_DialogCount;
	private int i_DialogTotal;

	private List<string> l_PageText;

	private void Awake() {
		l_PageText = new List<string>();
	}

	public void Setup(GameObject go, string s) {
		go_Target = go;
		functionName = s;
	}

	public void Show(int _i) {
		i_Topic = _i; 

		// Topics outside these leave i_DialogTotal unchanged from the last call.
		switch(_i)
		{
		case (int)DIALOGUE_TOPIC.DESCRIPTION:	i_DialogTotal = 2;	break;
		case (int)DIALOGUE_TOPIC.FOUND_GATE:	i_DialogTotal = 1;	break;
		case (int)DIALOGUE_TOPIC.ENTERING_GATE:	i_DialogTotal = 7; break;
		case (int)DIALOGUE_TOPIC.ALLCLEAR:	i_DialogTotal = 1;	break;
		case (int)DIALOGUE_TOPIC.ENDING:	i_DialogTotal = 2;	break;
		}

		for(int i = 0; i < this.l_Lines.Length; i++)
		{
			l_Lines[i].SetText( string.Empty );
		}

		this.UI_Face.spriteName = "help_innerwin";

		this.i_DialogCount = 0;

		// StartText runs only when this 0.2 s slide completes, so text is never loaded while the
		// panel is still moving.
		iTween.MoveTo( this.gameObject, iTween.Hash( "y", -200f, "time", 0.2f, "isLocal", true, "oncomplete", "StartText", "oncompletetarget", this.gameObject ) );
	}

	public void StartText()
	{
		this.m_Box.enabled = true;
		this.linecount = 0;
		this.b_FinishedText = false;

		this.UI_Face.spriteName = Statics.GetSpriteName(i_Topic, i_DialogCount);
		this.l_PageText.Clear();
		// The list from Statics.GetText replaces the cleared one and needs at least l_Lines.Length
		// entries, because the loop below indexes it by line.
		this.l_PageText = Statics.GetText(i_Topic, i_DialogCount);
		for(int i = 0; i < this.l_Lines.Length; i++)
		{
			l_Lines[i].SetText(l_PageText[i]);
		}

		// Only the first line starts here; every later line is started by nextLine once the
		// previous SDLine finishes typing.
		l_Lines[0].StartAnim();
	}

	public void nextLine()
	{
		if(!b_FinishedText)
		{
			this.linecount++;
			// Example with three lines: the first two calls raise linecount to 1 and 2 and start
			// those lines, and the third call reaches 3 and marks the page finished.
			if(this.linecount != this.l_Lines.Length)
			{
				l_Lines[this.linecount].StartAnim();
			}
			else
			{
				this.b_FinishedText = true;
			}
		}
	}

	public void OnClick()
	{
		// A click on an unfinished page fills every label at once; StopAnim(true) does this
		// without calling nextLine back.
		if(!b_FinishedText)
		{
			this.b_FinishedText = true;
			for(int i = 0; i < this.l_Lines.Length; i++)
			{
				l_Lines[i].StopAnim(true);
			}
		}
		else
		{
			this.i_DialogCount++;
			// Example: ENTERING_GATE has a total of 7, so pages 0 to 6 are shown and the click
			// after page 6 closes the dialog.
			if(this.i_DialogCount != this.i_DialogTotal)
			{
				Statics.PlaySound(this.gameObject, iTween.Hash("audioclip", this.a_Click));
				this.StartText();
			}
			else
			{
				this.SkipClicked();
			}
		}
	}

	private void SkipClicked()
	{
		// No clicks while closing; StartText takes them again.
		this.m_Box.enabled = false;
		Statics.PlaySound(this.gameObject, iTween.Hash("audioclip", this.a_Exit));

		for(int i = 0; i < this.l_Lines.Length; i++)
		{
			l_Lines[i].SetText( string.Empty );
		}
		
		iTween.MoveTo( this.gameObject, iTween.Hash( "y", -500f, "time", 0.2f, "isLocal", true, "oncomplete", "AfterClose", "oncompletetarget", this.gameObject ) );
	}

	public void AfterClose()
	{
		this.UI_Face.spriteName = "help_innerwin";
		// With no target set by Setup, closing sends no message.
		if(this.go_Target)
		{
			this.go_Target.BroadcastMessage(this.functionName);
		}
	}
}
