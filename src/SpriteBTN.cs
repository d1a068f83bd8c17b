/*
 * Button that swaps its sprite between spriteNames[0] for up and spriteNames[1] for pressed.
 * OnPress marks it pressed. OnClick acts only while it is still pressed: it plays the sound,
 * restores the sprite and runs the click action.
 */
using UnityEngine;

public class SpriteBTN : CYRETIXButton
{
    /// <summary>
    /// Needs at least two entries: index 0 is the up sprite and index 1 the pressed sprite.
    /// </summary>
    public string[] spriteNames;
    public bool b_Pressed = false;
    UISprite m_Sprite;

    void OnEnable()
    {
        m_Sprite = GetComponent<UISprite>();
    }

    void OnPress()
    {
        if (!b_Pressed)
        {
            m_Sprite.spriteName = spriteNames[1];
            b_Pressed = true;
        }
    }
    protected override void OnClick()
    {
        if (b_Pressed)
        {
            PlayClickSFX();
            m_Sprite.spriteName = spriteNames[0];
            b_Pressed = false;
            DoClickAction();
        }
    }

    void OnMouseUp()
    {
    }

    void Update()
    {
        // Releasing the left mouse button anywhere clears the press, so a release that does not
        // come with a click resets the sprite without acting.
        if (b_Pressed)
        {
            if (Input.GetMouseButtonUp(0))
            {
                b_Pressed = false;
                m_Sprite.spriteName = spriteNames[0];
            }
        }
    }
}
