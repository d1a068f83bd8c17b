// =============================
// To Fade Out: 'GetComponent<MusicController>().doFadeOut();'
// To Fade In: 'GetComponent<MusicController>().doFadeIn();'
// =============================

using UnityEngine;

public class MusicController : MonoBehaviour
{
	/// <summary>
	/// Cached on/off state taken from the "MusicState" preference. Every public action except Stop
	/// and setVolume reloads it through DoubleCheck first, so a setting changed elsewhere takes
	/// effect on the next call.
	/// </summary>
	private bool b_MusicON;

	protected virtual void Start()
	{
		b_MusicON = (PlayerPrefs.GetInt("MusicState") == (int)ON_OFF.ON);
	}

	public void Play()
	{
		DoubleCheck();

		// When music is on, the source starts only if it is idle, so repeated calls do not restart
		// the track. When music is off, a playing source is stopped.
		if(b_MusicON)
		{
			if(!GetComponent<AudioSource>().isPlaying)
			{
				GetComponent<AudioSource>().Play();
			}
		}
		else
		{
			if(GetComponent<AudioSource>().isPlaying)
			{
				GetComponent<AudioSource>().Stop();
			}
		}
	}
	
	public void Stop()
	{
		GetComponent<AudioSource>().Stop();
		// Restores full volume so that a later Play does not start at a faded level, such as the 0
		// left by doFadeOut.
		GetComponent<AudioSource>().volume = 1f;
	}
	
	private void DoubleCheck()
	{
		// A missing key reads as 0 and is compared against ON_OFF.ON.
		b_MusicON = (PlayerPrefs.GetInt("MusicState", 0) == (int)ON_OFF.ON);
	}

	public void doPitchDown()
	{
		DoubleCheck();

		if(b_MusicON) {
			// The iTween arguments are target volume, target pitch and time. This call goes to
			// volume 1 and pitch 0.2 over 0.5s. Each tween method in this class stops the source
			// instead when music is off.
			iTween.AudioTo(gameObject, 1f,0.2f,0.5f);
		}
		else {
			GetComponent<AudioSource>().Stop();
		}
	}

	public void doPitchUp()
	{
		DoubleCheck();

		if(b_MusicON) {
			iTween.AudioTo(gameObject, 0.2f,1f,0.5f);
		}
		else {
			GetComponent<AudioSource>().Stop();
		}
	}

	public void doFadeOut()
	{
		DoubleCheck();

		if(b_MusicON) {
			iTween.AudioTo(gameObject, 0f,1f,0.5f);
		}
		else {
			GetComponent<AudioSource>().Stop();
		}
	}

	public void doFadeIn()
	{
		DoubleCheck();
		
		if(b_MusicON) {
			iTween.AudioTo(gameObject, 1f,1f,0.5f);
		}
		else {
			GetComponent<AudioSource>().Stop();
		}
	}

	public void setVolume(float _v)
	{
		GetComponent<AudioSource>().volume = _v;
	}
}
