// Stand-in for iTween, the tweening library: each tween is a component on its object, runs over the
// engine's frames (waiting while the object is inactive), and sends its callbacks as messages.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	enum Kind { Move, MoveFrom, Scale, ScaleFrom, Value, Audio }

	Kind m_Kind;
	Hashtable m_Args;
	float m_Time;
	float m_Delay;
	float m_Elapsed;
	bool m_Begun;
	object m_From;
	object m_To;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, args); }
	public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, Kind.MoveFrom, args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, Kind.ScaleFrom, args); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, Kind.Value, args); }

	public static void AudioTo(GameObject target, float volume, float pitch, float time)
	{
		Launch(target, Kind.Audio, Hash("volume", volume, "pitch", pitch, "time", time));
	}

	/// <summary>Plays the clip once on the object's audio source, adding one if it has none.</summary>
	public static void Stab(GameObject target, Hashtable args)
	{
		AudioSource source = target.GetComponent<AudioSource>() ?? target.AddComponent<AudioSource>();
		source.clip = (AudioClip)args["audioclip"];
		source.PlayDelayed(Number(args, "delay", 0f));
	}

	/// <summary>
	/// Only time and delay are read at launch; speed, easetype, looptype and onstart, which real
	/// iTween accepts, are ignored.
	/// </summary>
	static void Launch(GameObject target, Kind kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.m_Kind = kind;
		tween.m_Args = args;
		tween.m_Time = Number(args, "time", 1f);
		tween.m_Delay = Number(args, "delay", 0f);
	}

	static float Number(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : fallback;
	}

	bool IsLocal { get { return m_Args.ContainsKey("isLocal") && (bool)m_Args["isLocal"]; } }

	Vector3 Axes(Vector3 v, string whole)
	{
		if (m_Args.ContainsKey(whole)) return (Vector3)m_Args[whole];
		if (m_Args.ContainsKey("x")) v.x = Number(m_Args, "x", 0f);
		if (m_Args.ContainsKey("y")) v.y = Number(m_Args, "y", 0f);
		if (m_Args.ContainsKey("z")) v.z = Number(m_Args, "z", 0f);
		return v;
	}

	Vector3 Position { get { return IsLocal ? transform.localPosition : transform.position; } set { if (IsLocal) transform.localPosition = value; else transform.position = value; } }

	void Begin()
	{
		m_Begun = true;
		switch (m_Kind)
		{
			case Kind.Move: m_From = Position; m_To = Axes(Position, "position"); break;
			case Kind.MoveFrom: m_To = Position; m_From = Axes(Position, "position"); Position = (Vector3)m_From; break;
			case Kind.Scale: m_From = transform.localScale; m_To = Axes(transform.localScale, "scale"); break;
			case Kind.ScaleFrom: m_To = transform.localScale; m_From = Axes(transform.localScale, "scale"); transform.localScale = (Vector3)m_From; break;
			case Kind.Value: m_From = m_Args["from"]; m_To = m_Args["to"]; break;
			case Kind.Audio:
				AudioSource source = GetComponent<AudioSource>();
				m_From = new Vector2(source ? source.volume : 1f, source ? source.pitch : 1f);
				m_To = new Vector2(Number(m_Args, "volume", 1f), Number(m_Args, "pitch", 1f));
				break;
		}
	}

	void Update()
	{
		if (m_Delay > 0f) { m_Delay -= Time.deltaTime; return; }
		if (!m_Begun) Begin();
		m_Elapsed += Time.deltaTime;
		float t = m_Time <= 0f ? 1f : Mathf.Clamp01(m_Elapsed / m_Time);
		Apply(t);
		if (t >= 1f)
		{
			Destroy(this);
			Callback("oncomplete", "oncompletetarget", m_Args.ContainsKey("oncompleteparams") ? m_Args["oncompleteparams"] : null);
		}
	}

	/// <summary>
	/// Blends linearly, while real iTween eases with easeOutExpo by default.
	/// </summary>
	void Apply(float t)
	{
		switch (m_Kind)
		{
			case Kind.Move: case Kind.MoveFrom: Position = Vector3.Lerp((Vector3)m_From, (Vector3)m_To, t); break;
			case Kind.Scale: case Kind.ScaleFrom: transform.localScale = Vector3.Lerp((Vector3)m_From, (Vector3)m_To, t); break;
			case Kind.Audio:
				AudioSource source = GetComponent<AudioSource>();
				Vector2 v = Vector2.Lerp((Vector2)m_From, (Vector2)m_To, t);
				if (source) { source.volume = v.x; source.pitch = v.y; }
				break;
			case Kind.Value:
				object value;
				if (m_From is Color) value = Color.Lerp((Color)m_From, (Color)m_To, t);
				else if (m_From is Vector3) value = Vector3.Lerp((Vector3)m_From, (Vector3)m_To, t);
				else if (m_From is Vector2) value = Vector2.Lerp((Vector2)m_From, (Vector2)m_To, t);
				else value = Mathf.Lerp(System.Convert.ToSingle(m_From), System.Convert.ToSingle(m_To), t);
				Callback("onupdate", "onupdatetarget", value);
				break;
		}
	}

	void Callback(string nameKey, string targetKey, object value)
	{
		if (!m_Args.ContainsKey(nameKey)) return;
		GameObject target = m_Args.ContainsKey(targetKey) ? (GameObject)m_Args[targetKey] : gameObject;
		if (target) target.SendMessage((string)m_Args[nameKey], value, SendMessageOptions.DontRequireReceiver);
	}
}
