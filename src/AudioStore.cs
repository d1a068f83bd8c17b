using UnityEngine;

/// <summary>
/// One-shot sound effects: each plays through its own SingleSound object, which removes itself.
/// The stored AudioState (1 means muted) is read before the first sound of a launch.
/// </summary>
public class AudioStore
{
	public static bool b_Mute;
	private static bool b_Loaded;

	public static void PlayS(string _area, string _name, float _pitch = 1f, float _delay = 0f)
	{
		if (!b_Loaded)
		{
			b_Loaded = true;
			b_Mute = (PlayerPrefs.GetInt("AudioState", 0) == 1);
		}
		if (b_Mute)
			return;

		GameObject go = new GameObject("SFX " + _area + "/" + _name);
		go.AddComponent<AudioSource>();
		SingleSound ss = go.AddComponent<SingleSound>();
		ss.Setup(Resources.Load(_area + "/" + _name) as AudioClip, _pitch);
		ss.Play(_delay);
	}
}
