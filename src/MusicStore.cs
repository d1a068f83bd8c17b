using UnityEngine;

/// <summary>
/// The game's music on TFGod's mainBGM; it plays only while MusicState is on.
/// </summary>
public class MusicStore
{
	static AudioSource BGM
	{
		get { return TFGod.instance.mainBGM; }
	}

	public static void SetVolume(float _v)
	{
		BGM.volume = _v;
	}

	public static void ChangeTo(string _name)
	{
		if (BGM.clip != null && BGM.clip.name == _name)
			return;

		BGM.Stop();
		BGM.clip = Resources.Load("Music/" + _name) as AudioClip;
	}

	public static void Play()
	{
		if (PlayerPrefs.GetInt("MusicState", 0) == (int)ON_OFF.ON && !BGM.isPlaying)
		{
			BGM.Play();
		}
	}

	public static void Toggle(bool _on)
	{
		if (_on)
			Play();
		else
			BGM.Stop();
	}
}
