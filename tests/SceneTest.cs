using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets a fresh engine and PlayerPrefs, builds the host's scene and plays it as a player
/// would; a logged error or exception fails the test.
/// </summary>
public abstract class SceneTest : IDisposable
{
	protected readonly List<string> Logs = new List<string>();
	protected readonly List<string> Errors = new List<string>();

	protected SceneTest()
	{
		Engine.Reload();
		PlayerPrefs.DeleteAll();
		Application.logMessageReceived += (text, stack, type) =>
		{
			Logs.Add(text);
			if (type == LogType.Error || type == LogType.Exception) Errors.Add(text);
		};
	}

	public void Dispose() { Assert.Empty(Errors); }

	protected void Start(bool tutorialDone = true, bool online = true)
	{
		if (tutorialDone) PlayerPrefs.SetInt("TutorialDone", 1);
		if (!online) Application.internetReachability = NetworkReachability.NotReachable;
		Engine.Activate(Scene.Build());
		Engine.Run(1.5f);
	}

	protected static GameObject Any(string name) { return Engine.Objects().First(go => go.name == name); }
	protected static T Get<T>(string name) where T : class { return Any(name).GetComponent<T>(); }
	protected static string Text(string name) { return Get<UILabel>(name).text; }
	protected static bool CanClick(string name) { return UICamera.CanHit(GameObject.Find(name)); }
	protected static void Wait(float seconds) { Engine.Run(seconds); }

	protected static void Click(string name, float wait = 0.3f)
	{
		Assert.True(UICamera.Click(GameObject.Find(name)), name + " can't be clicked");
		Engine.Run(wait);
	}

	/// <summary>Clicks through story dialogs until the condition holds.</summary>
	protected static void PassDialogs(Func<bool> until)
	{
		for (int i = 0; i < 300 && !until(); i++)
		{
			if (CanClick("Dialog")) UICamera.Click(GameObject.Find("Dialog"));
			Engine.Run(0.2f);
		}
		Assert.True(until());
	}

	protected void ToTitle(int music = 1)
	{
		Start();
		Click(music == 1 ? "Intro_YES" : "Intro_NO", 1f);
	}

	/// <summary>From the title through the story to level 1's touchable board.</summary>
	protected void StartRun()
	{
		ToTitle();
		Click("Title_Start", 1f);
		PassDialogs(() => PanelBH.b_Touchable);
	}

	protected static List<string> PanelsOf(params int[] values)
	{
		int[,] nums = PanelManager.Instance.a_Nums;
		List<string> names = new List<string>();
		for (int r = 0; r < 5; r++)
			for (int c = 0; c < 5; c++)
				if (values.Contains(nums[r, c])) names.Add("Pnl_F" + r + "C" + c);
		return names;
	}

	/// <summary>Uncovers every 2 and 3, then waits for the summary's Next.</summary>
	protected static void ClearLevel()
	{
		foreach (string panel in PanelsOf(2, 3)) Click(panel, 0.05f);
		Wait(4f);
	}

	/// <summary>Next on the summary; a rating prompt is answered Later.</summary>
	protected static void Next()
	{
		Click("SC_Next", 1f);
		if (GameObject.Find("RatingWindow") != null) Click("Rating_Later", 0.3f);
		Wait(3f);
	}
}
