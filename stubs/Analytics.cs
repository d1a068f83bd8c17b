// Stand-in for the analytics service: it records each event and prints it.
using System.Collections.Generic;
using UnityEngine;

namespace AnalyticsService
{
	public static class Tracker
	{
		public static List<string> Events = new List<string>();

		public static void Send(string category, string action, string label, long value)
		{
			string line = category + " | " + action + " | " + label + " | " + value;
			Events.Add(line);
			Debug.Log("[Analytics] " + line);
		}
	}
}
