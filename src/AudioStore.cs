using UnityEngine;

/// <summary>
/// One-shot sound effects: each plays through its own SingleSound object, which removes itself.
/// </summary>
public class AudioStore
{
	public static bool b_Mute;

	public static void PlayS(string _area, string _name, float _pitch = 1f, float _delay = 0f)
	{
		if (b_Mute)
			return;

		GameObject go = new GameObject("SFX " + _area + "/" + _name);
		go.AddComponent<AudioSource>();
		SingleSound ss = go.AddComponent<SingleSound>();
		ss.Setup(Resources.Load(_area + "/" + _name) as AudioClip, _pitch);
		ss.Play(_delay);
	}
}
