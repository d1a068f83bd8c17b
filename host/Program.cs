/*
 * Drives the scene from a console. Main builds the scene, activates it and runs two seconds of
 * frames, then reads lines until quit or end of input and prints Run's one-line answer for each.
 * Run handles click, wait and show: click goes through UICamera, wait advances frames with
 * Engine.Run, and Show walks Engine.Objects() to list what is active and visible.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the engine's part: builds the scene, activates it, runs frames and takes typed commands.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Engine.Activate(Scene.Build());
		Engine.Run(2f);
		Console.WriteLine("Ready. Commands: click NAME, wait SECONDS, show, quit");

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// RemoveEmptyEntries drops the gaps, so "  click   Title_Start " gives exactly two
			// words and a blank line gives none.
			string[] words = line.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			if (words[0] == "quit") break;
			Console.WriteLine(Run(words));
		}
	}

	/// <summary>One command; the answer is one line (show lists what can be seen).</summary>
	public static string Run(string[] words)
	{
		float seconds;
		switch (words[0])
		{
			case "click":
				if (words.Length < 2) return "usage: click NAME";
				// Find returns only active objects, so a button under an inactive screen is
				// reported as not found rather than as not clickable.
				GameObject target = GameObject.Find(words[1]);
				if (target == null) return "no active object named " + words[1];
				return UICamera.Click(target) ? "clicked " + words[1] : words[1] + " can't be clicked now";
			case "wait":
				// Invariant culture makes "0.5" parse the same on every locale; a missing or
				// unparsable number returns the usage line and runs no frames.
				if (words.Length < 2 || !float.TryParse(words[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds)) return "usage: wait SECONDS";
				Engine.Run(seconds);
				return "waited " + words[1] + " s";
			case "show":
				return Show();
			default:
				return "unknown command " + words[0];
		}
	}

	/// <summary>The renderer's and speakers' stand-in: visible labels and sprites, sounds playing (clip@volume), and what can be clicked now.</summary>
	public static string Show()
	{
		List<string> labels = new List<string>();
		List<string> sprites = new List<string>();
		List<string> sounds = new List<string>();
		List<string> clickable = new List<string>();
		foreach (GameObject go in Engine.Objects())
		{
			if (!go.activeInHierarchy) continue;
			UILabel label = go.GetComponent<UILabel>();
			// Panels and sliders each carry a child named Num, so those labels are listed under
			// the parent's name; labels with empty text are left out.
			if (label != null && label.isVisible && label.text != string.Empty) labels.Add((go.name == "Num" ? go.transform.parent.name : go.name) + "=\"" + label.text + "\"");
			UISprite sprite = go.GetComponent<UISprite>();
			if (sprite != null && sprite.isVisible) sprites.Add(go.name + ":" + sprite.spriteName);
			AudioSource source = go.GetComponent<AudioSource>();
			if (source != null && source.isPlaying) sounds.Add(source.clip.name + "@" + source.volume);
			if (UICamera.CanHit(go)) clickable.Add(go.name);
		}
		return "labels: " + string.Join(", ", labels) + "\nsprites: " + string.Join(", ", sprites) + "\nsounds: " + string.Join(", ", sounds) + "\nclickable: " + string.Join(", ", clickable);
	}
}
