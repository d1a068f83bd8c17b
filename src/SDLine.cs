/*
 * Reveals a UILabel's text one character at a time. SetText stores the full string and empties the
 * label. While b_Active is set, Update shows one more character each time Time.time passes
 * mNextChar. When all characters are shown, StopAnim() tells DialogBH.nextLine to start the next
 * line. StopAnim(true) instead shows the whole text at once without telling it.
 */
using UnityEngine;

[RequireComponent(typeof(UILabel))]
public class SDLine : MonoBehaviour
{
	public DialogBH m_spcbh;

	/// <summary> How many characters are revealed per second.</summary>
	
	public int charsPerSecond = 80;

	private UILabel mLabel;
	private string mText;
	private int mOffset;
	private float mNextChar = 0f;

	public bool b_Active;
	
	public AudioClip ltrsound;

	private void Start ()
	{
		this.mLabel = GetComponent<UILabel>();
		this.mLabel.supportEncoding = true;
		this.mLabel.text = string.Empty;
	}

	public void SetText(string str)
	{
		this.mLabel.text = string.Empty;
		this.mText = str;
		this.mOffset = 0;
		this.mNextChar = 0f;
	}

	public void StartAnim()
	{
		this.b_Active = true;
	}

	public void StopAnim(bool _fromSD = false)
	{
		this.b_Active = false;

		if(!_fromSD)
		{
			this.m_spcbh.nextLine();
		}
		else
		{
			this.mLabel.text = this.mText;
		}
	}

	private void Update()
	{
		if(b_Active)
		{
			if(this.mOffset < this.mText.Length)
			{
				if(this.mNextChar <= Time.time)
				{
					// Clamped to at least 1 so the division below never divides by zero or gives a
					// negative delay.
					this.charsPerSecond = Mathf.Max(1, this.charsPerSecond);

					float delay = 1f / this.charsPerSecond;
					char c = this.mText[this.mOffset];

					// Example: at 80 per second a letter waits 0.0125 s, while a period, newline,
					// '!' or '?' waits 0.05 s before the next character.
					if (c == '.' || c == '\n' || c == '!' || c == '?') delay *= 4f;

					this.mNextChar = Time.time + delay;
					this.mLabel.text = mText.Substring(0, ++mOffset);
				}
			}
			else
			{
				this.StopAnim();
			}
		}
	}
}
