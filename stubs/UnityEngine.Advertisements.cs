// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): no ad service here, it prints what was asked.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Initialize (string gameId, bool testMode) =>
			Console.WriteLine ("Unity Ads: initialize game " + gameId + (testMode ? " in test mode" : ""));
	}
}
