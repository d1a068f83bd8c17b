/*
 * Drives a clickable button: Start sizes the collider, hover and click messages swap the
 * background between sprName+"idle" and sprName+"click", and OnClickFinish notifies go_target by
 * broadcasting functionName. A plain button disables its collider and tweens the sprite back up
 * from 80% size before finishing. A held button toggles b_Clicked and finishes at once. SetClicked
 * and Reset let other code change the state.
 */
using UnityEngine;

public class ButtonBH : MonoBehaviour
{
    public float f_SizeX;
    public float f_SizeY;
    public UISprite UI_BG;
    public UILabel UI_Label;
    public BoxCollider m_Box;
    public GameObject go_target;
    public string functionName;
    public string sprName = "button_";
    public bool b_Clicked;
    public string str_SectionSound = "button_";
    public string str_SoundToPlay = "button_";
    private Vector3 v3_size;
    private Vector3 v3_begin;
    public bool b_OneTimeUse;
    public bool b_Holded;
    public bool b_NoSprite;

    protected void PlayClickSFX()
    {
        if (this.str_SoundToPlay != string.Empty)
        {
            AudioStore.PlayS(this.str_SectionSound, this.str_SoundToPlay, 1f, 0f);
        }
    }

    private void Start()
    {
        // Only x and y come from the fields, and v3_size caches the result. The click tween later
        // uses it as the sprite's width and height.
        Vector3 size = this.m_Box.size;
        size.x = this.f_SizeX;
        size.y = this.f_SizeY;
        this.m_Box.size = size;
        this.v3_size = this.m_Box.size;
    }

    private void OnHover(bool b)
    {
        if (b)
        {
            // This is skipped only when the button is both held and sprite-less, so a clicked
            // toggle shows idle while hovered.
            if (!this.b_Holded || !this.b_NoSprite)
            {
                this.UI_BG.spriteName = this.sprName + "idle";
            }
        }
        else if (!this.b_NoSprite)
        {
            // Leaving hover restores the sprite that matches b_Clicked.
            if (!this.b_Clicked)
            {
                this.UI_BG.spriteName = this.sprName + "idle";
            }
            else
            {
                this.UI_BG.spriteName = this.sprName + "click";
            }
        }
    }

    private void OnClick()
    {
        if (!this.b_Holded)
        {
            // Clicks are ignored while b_Clicked is set, which OnClickFinish leaves true only for
            // one-time buttons.
            if (!this.b_Clicked)
            {
                PlayClickSFX();
                // Disabling the collider blocks repeat clicks during the 0.1 s tween, until
                // OnClickFinish turns it back on.
                this.m_Box.enabled = false;
                // For v3_size (200, 60), the sprite goes from 160x48 back to 200x60, with
                // OnClickAnim truncating each step to ints.
                this.v3_begin = this.v3_size * 0.8f;
                iTween.ValueTo(this.UI_BG.gameObject, iTween.Hash("from", this.v3_begin, "to", this.v3_size, "time", 0.1f, 
                    "onupdate", "OnClickAnim", "onupdatetarget", gameObject, "oncomplete", "OnClickFinish", "oncompletetarget", gameObject));
                this.UI_BG.spriteName = this.sprName + "click";
            }
        }
        else
        {
            PlayClickSFX();
            this.b_Clicked = !this.b_Clicked;
            if (!this.b_NoSprite)
            {
                if (this.b_Clicked)
                {
                    this.UI_BG.spriteName = this.sprName + "click";
                    this.ChangeLBLColor(Color.yellow);
                }
                else
                {
                    this.UI_BG.spriteName = this.sprName + "idle";
                    this.ChangeLBLColor(Color.white);
                }
            }
            this.OnClickFinish();
        }
    }

    private void OnClickAnim(Vector3 _v3)
    {
        this.UI_BG.width = (int)_v3.x;
        this.UI_BG.height = (int)_v3.y;
    }

    private void OnClickFinish()
    {
        // A one-time button keeps its collider off and stays clicked, so it stays inert until
        // Reset.
        if (!this.b_OneTimeUse)
        {
            this.m_Box.enabled = true;
        }
        else
        {
            this.ChangeLBLColor(Color.yellow);
            this.b_Clicked = true;
        }
        if (this.go_target)
        {
            // BroadcastMessage calls functionName on go_target and all its children.
            this.go_target.BroadcastMessage(this.functionName);
        }
    }

    public void SetText(string _str)
    {
        this.UI_Label.text = _str;
    }

    public void SetActive(bool _b)
    {
        this.m_Box.enabled = _b;
        this.GetComponent<UIPanel>().enabled = _b;
    }

    public void SetClicked(bool _b, bool _afterfinish = true)
    {
        this.b_Clicked = _b;
        if (!this.b_NoSprite)
        {
            if (this.b_Clicked)
            {
                this.UI_BG.spriteName = this.sprName + "click";
                this.ChangeLBLColor(Color.yellow);
            }
            else
            {
                this.UI_BG.spriteName = this.sprName + "idle";
                this.ChangeLBLColor(Color.white);
            }
        }
        // OnClickFinish also notifies go_target, and for a one-time button it forces b_Clicked
        // back to true whatever _b was.
        if (_afterfinish)
        {
            this.OnClickFinish();
        }
    }

    private void ChangeLBLColor(Color c)
    {
        if (this.UI_Label != null)
        {
            this.UI_Label.color = c;
        }
    }

    public void Reset()
    {
        this.b_Clicked = false;
        this.m_Box.enabled = true;
        if (!this.b_NoSprite)
        {
            this.UI_BG.spriteName = this.sprName + "idle";
            this.ChangeLBLColor(Color.white);
        }
    }
}
