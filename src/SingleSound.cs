/*
 * One-shot sound: Setup sets the clip and pitch, Play starts it once, with an optional delay, and
 * the object destroys itself after the sound stops. Destroy stops the sound and removes the object
 * early.
 */
using UnityEngine;

public class SingleSound : MonoBehaviour
{
	bool b_Playing;
	
	public void Setup(AudioClip _au, float _pitch)
	{
		GetComponent<AudioSource>().clip = _au;
		GetComponent<AudioSource>().pitch = _pitch;
	}
	
	public void Play(float _delay = 0)
	{
		// While b_Playing is set, repeated Play calls are ignored.
		if(!b_Playing) GetComponent<AudioSource>().PlayDelayed(_delay);
		b_Playing = true;
	}
	
	void Update ()
	{
		if (b_Playing && !GetComponent<AudioSource>().isPlaying)
		{
			b_Playing = false;
			Destroy(gameObject);
		}
	}
	
	public void Destroy()
	{ 
		if (GetComponent<AudioSource>().isPlaying) GetComponent<AudioSource>().Stop();
        b_Playing = false;
        Destroy(gameObject);
	}
}
