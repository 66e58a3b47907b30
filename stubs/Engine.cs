// Stand-in for the part of the Unity engine that runs a game, not Unity API: the loaded scene's
// objects, the frame loop (Awake, Start, Update, Invoke, delayed Destroy), scene loading in the build
// order, trigger events and the mouse. The host in example/ builds the scenes and drives it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static string[] buildOrder = new string[0];
		// Builds the named scene's objects; the host sets it.
		public static Action<string> build;
		public static readonly List<GameObject> objects = new List<GameObject> ();
		public static string scene;
		public static bool quit;
		internal static string pending;
		internal static readonly List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)> ();
		internal static readonly List<(Object obj, float time)> destroys = new List<(Object, float)> ();

		// Replaces the loaded scene at once: the old objects are destroyed, static fields stay.
		public static void Load (string name)
		{
			pending = null;
			if (!buildOrder.Contains (name)) {
				Console.WriteLine ("Scene '" + name + "' couldn't be loaded: it is not in the build order");
				return;
			}
			foreach (GameObject go in objects)
				go.destroyed = true;
			objects.Clear ();
			invokes.Clear ();
			destroys.Clear ();
			scene = name;
			build (name);
		}

		// One frame: a scene load asked for by the last handler, then Awake and Start where due,
		// Update on active and enabled scripts, due Invokes and delayed Destroys.
		public static void Frame ()
		{
			if (pending != null)
				Load (pending);
			Time.deltaTime = Time.timeScale / 60f;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour s in Scripts ().Where (s => !s.awoken)) {
				s.awoken = true;
				Call (s, "Awake");
			}
			foreach (MonoBehaviour s in Scripts ().Where (s => s.enabled && !s.started)) {
				s.started = true;
				Call (s, "Start");
			}
			foreach (MonoBehaviour s in Scripts ())
				if (s && s.enabled && s.gameObject.activeInHierarchy)
					Call (s, "Update");
			// Due times are sums of frame times: a little slack keeps 0.5 s at 30 frames.
			float now = Time.time + 0.0001f;
			foreach (var inv in invokes.Where (i => i.time <= now).ToList ()) {
				invokes.Remove (inv);
				if (inv.target)
					Call (inv.target, inv.method);
			}
			foreach (var d in destroys.Where (d => d.time <= now).ToList ()) {
				destroys.Remove (d);
				Object.Destroy (d.obj);
			}
			Input.down = Input.up = false;
		}

		// The mouse button for the next frame: pressed or released at x.
		public static void Mouse (bool down, float x)
		{
			Input.down = down;
			Input.up = !down;
			Input.mousePosition = new Vector3 (x, 0, 0);
		}

		// A collider enters (or leaves) a trigger: both sides' scripts hear of it with the other's Collider.
		public static void Trigger (GameObject zone, GameObject other, bool enter)
		{
			string method = enter ? "OnTriggerEnter" : "OnTriggerExit";
			foreach (MonoBehaviour s in zone.GetComponents<MonoBehaviour> ())
				Call (s, method, other.GetComponent<Collider> ());
			foreach (MonoBehaviour s in other.GetComponents<MonoBehaviour> ())
				Call (s, method, zone.GetComponent<Collider> ());
		}

		static List<MonoBehaviour> Scripts () =>
			objects.Where (o => o.activeInHierarchy).SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToList ();

		// Calls a script's method by name, private or not; an exception is printed, as the console
		// does, and the caller goes on. Returns whether the method exists.
		internal static bool Call (MonoBehaviour script, string method, params object[] args)
		{
			MethodInfo m = script.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return false;
			try {
				m.Invoke (script, args);
			} catch (TargetInvocationException e) {
				Console.WriteLine (e.InnerException.GetType ().Name + ": " + e.InnerException.Message + " in " + script.GetType ().Name + "." + method);
			}
			return true;
		}
	}
}
