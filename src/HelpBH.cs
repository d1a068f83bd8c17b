/*
 * Runs a help screen with three tabbed panels. Show stores the caller and its callback name, moves
 * the caller to local x 1000 and moves this screen to x 0. Each of B1, B2 and B3 plays a click,
 * resets the other two buttons and activates only its own panel. BEXIT reverses the swap,
 * deactivates this screen and broadcasts functionName to the caller.
 */
using UnityEngine;

public class HelpBH : MonoBehaviour
{
	public UIPanel UI_N1;
	public UIPanel UI_N2;
	public UIPanel UI_N3;

	public ButtonBH BTN1;
	public ButtonBH BTN2;
	public ButtonBH BTN3;

	public GameObject go_Target;
	public string functionName;

	public AudioClip a_Click;

	private void Start()
	{
		this.BTN1.SetClicked(true, true);
	}

	public void Show(GameObject _g, string _name)
	{
		this.go_Target = _g;
		this.functionName = _name;

		// Only x changes, so the caller keeps its y and z while it is moved aside.
		Vector3 aux = this.go_Target.transform.localPosition;
		aux.x = 1000f;
		this.go_Target.transform.localPosition = aux;

		aux = this.transform.localPosition;
		aux.x = 0f;
		this.transform.localPosition = aux;
	}

	public void B1()
	{
		Statics.PlaySound(this.gameObject, iTween.Hash("audioclip", this.a_Click));
		this.BTN2.Reset();
		this.BTN3.Reset();
		this.UI_N2.gameObject.SetActive(false);
		this.UI_N3.gameObject.SetActive(false);
		this.UI_N1.gameObject.SetActive(true);
	}
	
	public void B2()
	{
		Statics.PlaySound(this.gameObject, iTween.Hash("audioclip", this.a_Click));
		this.BTN1.Reset();
		this.BTN3.Reset();
		this.UI_N1.gameObject.SetActive(false);
		this.UI_N3.gameObject.SetActive(false);
		this.UI_N2.gameObject.SetActive(true);
	}
	
	public void B3()
	{
		Statics.PlaySound(this.gameObject, iTween.Hash("audioclip", this.a_Click));
		this.BTN2.Reset();
		this.BTN1.Reset();
		this.UI_N2.gameObject.SetActive(false);
		this.UI_N1.gameObject.SetActive(false);
		this.UI_N3.gameObject.SetActive(true);
	}

	public void BEXIT()
	{
		Vector3 aux = this.transform.localPosition;
		aux.x = 1000f;
		// This object is deactivated here, so the caller must reactivate it before the next Show,
		// as TitleBH.HelpClicked does.
		this.transform.gameObject.SetActive(false);
		this.transform.localPosition = aux;

		// The caller is reactivated and put back at x 0 before it gets the message, so its handler
		// runs on a visible, active object.
		this.go_Target.transform.gameObject.SetActive(true);
		aux = this.go_Target.transform.localPosition;
		aux.x = 0f;
		this.go_Target.transform.localPosition = aux;

		this.go_Target.BroadcastMessage(this.functionName);
	}
}
