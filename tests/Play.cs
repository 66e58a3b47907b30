using System;
using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

// The engine is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Plays the game as the start command does, on a saved game made for the test, and keeps what it prints.
public abstract class Play
{
	readonly StringWriter printed = new StringWriter ();

	protected Play ()
	{
		Environment.SetEnvironmentVariable ("PLAYERPREFS", Path.Combine (Path.GetTempPath (), "sniper-tests.txt"));
		PlayerPrefs.DeleteAll ();
		IAPButton.storeConfirms = false;
		Console.SetOut (printed);
	}

	protected static void Saved (params (string key, int value)[] keys)
	{
		foreach (var (key, value) in keys)
			PlayerPrefs.SetInt (key, value);
	}

	// Starts the game at the main menu and plays the steps.
	protected static void Start (params string[] steps)
	{
		Host.Start ();
		Steps (steps);
	}

	protected static void Steps (params string[] steps)
	{
		foreach (string step in steps)
			Host.Step (step);
	}

	protected string Printed => printed.ToString ();

	protected static GameObject Find (string name) => Host.Find (name);
	protected static bool Shown (string name) => Find (name) && Find (name).activeInHierarchy;
	protected static string Label (string name) => Find (name).GetComponent<Text> ().text;
	protected static int Saved (string key) => PlayerPrefs.GetInt (key);
}
