using UnityEngine;

/// <summary>
/// Base for platform modules; ready stays false until a subclass overrides IsReady.
/// </summary>
public class YPlat_Base : MonoBehaviour {
	protected bool b_Ready = false;

	public void Awake() {
	}

	public virtual void Setup() { }

	public virtual void Activate() { }

	/// <summary>
	/// Determines if this instance is in a ready state.
	/// </summary>
	/// <returns><c>true</c> if this instance is ready; otherwise, <c>false</c>.</returns>
	public virtual bool IsReady() { return false; }
}
