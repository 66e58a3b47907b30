// The host: the engine's part that the stand-in in ../stubs leaves out. It loads the main menu,
// then for each step clicks a button, shoots, moves a collider through a trigger, swipes or waits,
// runs one frame and prints what the screen shows. Scenes.cs builds the scenes.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main (string[] args)
	{
		Host.Start ();
		foreach (string step in args) {
			if (Engine.quit)
				break;
			Host.Step (step);
		}
	}
}

public static class Host
{
	// What the cross-hair is on when Shoot is pressed: the engine's ray cast, null for a miss.
	public static GameObject aim;
	static readonly Dictionary<GameObject, (Vector3, Vector3)> seen = new Dictionary<GameObject, (Vector3, Vector3)> ();

	public static void Start ()
	{
		Engine.buildOrder = Scenes.buildOrder;
		Engine.build = Scenes.Build;
		Engine.quit = false;
		Time.timeScale = 1f;
		AudioListener.volume = 1f;
		Engine.Load ("mainmenu");
		Engine.Frame ();
		Print ();
	}

	// NAME, wait:N, shoot:NAME, enter:ZONE:NAME, exit:ZONE:NAME or swipe:X1:X2.
	public static void Step (string step)
	{
		Console.WriteLine ("> " + step);
		string[] part = step.Split (':');
		switch (part [0]) {
		case "wait":
			for (int i = 1; i < int.Parse (part [1]); i++)
				Engine.Frame ();
			break;
		case "shoot":
			aim = Find (part [1]);
			Click ("Shoot");
			break;
		case "enter":
		case "exit":
			GameObject zone = Find (part [1]), other = Find (part [2]);
			if (zone && other)
				Engine.Trigger (zone, other, part [0] == "enter");
			else
				Console.WriteLine ("no object " + (zone ? part [2] : part [1]));
			break;
		case "swipe":
			Engine.Mouse (true, float.Parse (part [1]));
			Engine.Frame ();
			Engine.Mouse (false, float.Parse (part [2]));
			break;
		default:
			Click (step);
			break;
		}
		if (Engine.quit)
			return;
		Engine.Frame ();
		Print ();
	}

	// The scene's object of that name, a shown one first.
	public static GameObject Find (string name) =>
		Engine.objects.Where (o => o.name == name).OrderBy (o => !o.activeInHierarchy).FirstOrDefault ();

	static void Click (string name)
	{
		Button button = Engine.objects.Where (o => o.name == name).Select (o => o.GetComponent<Button> ()).Where (b => b)
			.OrderBy (b => !(b.gameObject.activeInHierarchy && b.interactable)).FirstOrDefault ();
		if (!button)
			Console.WriteLine ("no button " + name);
		else if (!button.gameObject.activeInHierarchy || !button.interactable)
			Console.WriteLine (name + " can't be clicked now");
		else {
			try {
				button.onClick.Invoke ();
			} catch (Exception e) {
				Console.WriteLine (e.GetType ().Name + ": " + e.Message + " on " + name);
			}
		}
	}

	// The scene, its shown objects, shown labels and images, buttons that are not interactable, and
	// what moved or turned since the last print.
	public static void Print ()
	{
		List<GameObject> shown = Engine.objects.Where (o => o.activeInHierarchy).ToList ();
		Console.WriteLine ("== " + Engine.scene + ": " + string.Join (", ", shown.Select (o => o.name)));
		foreach (GameObject o in shown) {
			Text text = o.GetComponent<Text> ();
			RawImage image = o.GetComponent<RawImage> ();
			Button button = o.GetComponent<Button> ();
			if (text && text.enabled)
				Console.WriteLine ("  " + o.name + ": \"" + text.text + "\"");
			if (image && image.enabled && image.texture)
				Console.WriteLine ("  " + o.name + ": image " + image.texture.name);
			if (button && !button.interactable)
				Console.WriteLine ("  " + o.name + ": not interactable");
			var place = (o.transform.position, o.transform.eulerAngles);
			if (seen.TryGetValue (o, out var was) && !was.Equals (place))
				Console.WriteLine ("  " + o.name + ": at " + place.position + ", turned " + place.eulerAngles);
			seen [o] = place;
		}
	}
}
