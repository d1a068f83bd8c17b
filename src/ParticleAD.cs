using UnityEngine;

/// <summary>
/// Removes its particle object once the effect has played.
/// </summary>
public class ParticleAD : MonoBehaviour
{
	public void Setup(float _delay)
	{
		Destroy(gameObject, _delay + GetComponent<ParticleSystem>().duration);
	}
}
