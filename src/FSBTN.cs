/*
 * On click, disables its collider so it fires once, swaps the surface for the explosion and
 * content, then messages the target by this object's name.
 */
using UnityEngine;

public class FSBTN : MonoBehaviour {
	
	public GameObject go_Target;
	public GameObject go_Surface;
	public GameObject go_Content;
	public GameObject go_Explosion;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnClick()
	{
		GetComponent<BoxCollider>().enabled = false;
		
		Uncover();
		
		go_Target.SendMessage(transform.name, gameObject);
	}
	
	void Uncover()
	{
		go_Surface.SetActive(false);
		
		go_Explosion.SetActive(true);
		go_Explosion.GetComponent<ExplosionBH>().StartAnimation(true);
		
		go_Content.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
