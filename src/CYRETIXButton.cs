using UnityEngine;

/// <summary>
/// Base button: a click plays its sound, then broadcasts functionName to go_Target.
/// </summary>
public class CYRETIXButton : MonoBehaviour
{
	public GameObject go_Target;
	public string functionName;
	public string str_SectionSound = "button_";
	public string str_SoundToPlay = "button_";

	protected void PlayClickSFX()
	{
		if (str_SoundToPlay != string.Empty)
		{
			AudioStore.PlayS(str_SectionSound, str_SoundToPlay, 1f, 0f);
		}
	}

	protected virtual void OnClick()
	{
		PlayClickSFX();
		DoClickAction();
	}

	protected void DoClickAction()
	{
		if (go_Target)
		{
			go_Target.BroadcastMessage(functionName);
		}
	}
}
