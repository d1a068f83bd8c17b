using UnityEngine;

/// <summary>
/// Runs the boot root's setups, then starts the game once every setup that counted itself is ready.
/// </summary>
public class PlatformSetup : MonoBehaviour
{
	private static int i_Total;

	public GameObject go_Game;

	private CompSetup[] a_Setups;
	private bool b_Started;

	public static void Log(string _str)
	{
		St.Log("[PlatformSetup] " + _str);
	}

	/// <summary>
	/// A setup that must be ready before the game starts counts itself here.
	/// </summary>
	public static void AddToTotal()
	{
		i_Total++;
	}

	void Start()
	{
		i_Total = 0;
		a_Setups = GetComponents<CompSetup>();
		for (int i = 0; i < a_Setups.Length; i++)
		{
			a_Setups[i].Setup();
		}
		for (int i = 0; i < a_Setups.Length; i++)
		{
			a_Setups[i].Activate();
		}
	}

	void Update()
	{
		if (b_Started)
			return;

		int ready = 0;
		for (int i = 0; i < a_Setups.Length; i++)
		{
			if (a_Setups[i].IsReady()) ready++;
		}

		if (ready == i_Total)
		{
			b_Started = true;
			Log("All setups ready, starting the game.");
			go_Game.SetActive(true);
		}
	}
}
