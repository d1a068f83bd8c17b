// Stand-in for NGUI, the UI toolkit: widgets (labels, sprites, textures), panels, the UI camera that
// delivers pointer clicks through box colliders, and NGUITools.AddChild. Nothing is drawn: the
// host's "show" lists what would be visible.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int width = 100;
	public int height = 100;

	/// <summary>Drawn: enabled, active, on screen, and no panel above it faded out.</summary>
	public bool isVisible
	{
		get
		{
			if (!isActiveAndEnabled || !UICamera.IsOnScreen(gameObject)) return false;
			for (Transform t = transform; t != null; t = t.parent)
			{
				UIPanel panel = t.GetComponent<UIPanel>();
				if (panel != null && panel.alpha <= 0.001f) return false;
			}
			return true;
		}
	}
}

public class UILabel : UIWidget
{
	public string text = string.Empty;
	public bool supportEncoding = true;
}

public class UISprite : UIWidget
{
	public string spriteName = string.Empty;
}

public class UITexture : UIWidget
{
	public Rect uvRect = new Rect(0, 0, 1, 1);
	public Texture2D mainTexture;
}

public class UIPanel : MonoBehaviour
{
	public float alpha = 1f;
}

public class UICamera : MonoBehaviour
{
	public bool useMouse = true;
	public bool useTouch = true;

	/// <summary>
	/// The raycast reaches the object only while an active UI camera takes mouse or touch and the
	/// object is active and on screen with an enabled box collider.
	/// </summary>
	public static bool CanHit(GameObject go)
	{
		BoxCollider box = go ? go.GetComponent<BoxCollider>() : null;
		return box != null && box.enabled && go.activeInHierarchy && IsOnScreen(go) && IsListening();
	}

	public static bool IsOnScreen(GameObject go)
	{
		Vector3 p = go.transform.position;
		return p.x >= -Screen.width / 2f && p.x <= Screen.width / 2f && p.y >= -Screen.height / 2f && p.y <= Screen.height / 2f;
	}

	/// <summary>
	/// A pointer click on the object, where the raycast can hit it: the object gets OnHover(true),
	/// OnPress(true), OnPress(false) and OnClick.
	/// </summary>
	public static bool Click(GameObject go)
	{
		if (!CanHit(go)) return false;
		go.SendMessage("OnHover", true, SendMessageOptions.DontRequireReceiver);
		go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
		go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
		go.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
		Input.Release();
		return true;
	}

	/// <summary>True while an active UI camera takes mouse or touch.</summary>
	public static bool IsListening()
	{
		foreach (GameObject cam in Engine.Objects())
		{
			UICamera c = cam.GetComponent<UICamera>();
			if (c != null && c.isActiveAndEnabled && (c.useMouse || c.useTouch)) return true;
		}
		return false;
	}
}

public static class NGUITools
{
	/// <summary>A copy of the prefab as a child of the parent, at its origin and unit scale.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab) as GameObject;
		go.name = prefab.name;
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		return go;
	}
}
