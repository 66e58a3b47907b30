// Stand-in for the Unity engine's core (UnityEngine): only the members that the game's scripts and the
// host in example/ call. It is no engine: objects live in Engine.objects, Engine.cs runs their
// callbacks frame by frame, sound, animation and URLs are printed, nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		internal virtual bool gone => destroyed;

		// A destroyed object compares equal to null and tests false, as in Unity.
		public static implicit operator bool (Object o) => !(o is null) && !o.gone;
		public static bool operator == (Object a, Object b) => !a ? !b : ReferenceEquals (a, b);
		public static bool operator != (Object a, Object b) => !(a == b);
		public override bool Equals (object o) => o is Object other && this == other;
		public override int GetHashCode () => base.GetHashCode ();

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			// Copies only the name, tag, active state and the given place; components and children
			// are not cloned, unlike Unity, whose Instantiate copies the whole object.
			GameObject copy = new GameObject (original.name + " (Clone)") { tag = original.tag };
			copy.SetActive (original.activeSelf);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy (Object obj, float t = 0f)
		{
			if (t > 0f) {
				Engine.destroys.Add ((obj, Time.time + t));
				return;
			}
			// With no delay the object is gone at once, whereas Unity destroys it only after the
			// current frame's updates.
			obj.destroyed = true;
			Engine.objects.Remove (obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		bool active = true;
		readonly List<Component> components = new List<Component> ();
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive (bool value) => active = value;

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		internal IEnumerable<T> GetComponents<T> () => components.OfType<T> ().ToList ();

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		// Calls the named method on every script of this object, as Unity's SendMessage does.
		public void SendMessage (string methodName)
		{
			int received = 0;
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour> ()) {
				if (Engine.Call (script, methodName))
					received++;
			}
			if (received == 0)
				Console.WriteLine ("SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		internal override bool gone => destroyed || gameObject.gone;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		// Runs the named method after this much game time (scaled by Time.timeScale).
		public void Invoke (string methodName, float time) => Engine.invokes.Add ((this, methodName, Time.time + time));
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;
		public Transform parent;

		public Quaternion rotation {
			get => new Quaternion { euler = eulerAngles };
			set => eulerAngles = value.euler;
		}

		public Vector3 forward {
			get {
				double yaw = eulerAngles.y * Math.PI / 180;
				return new Vector3 ((float)Math.Sin (yaw), 0, (float)Math.Cos (yaw));
			}
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			// Adds the angles to the Euler values, unlike Unity's Rotate, which composes the
			// rotation in the object's local space.
			eulerAngles = new Vector3 (Angle (eulerAngles.x + xAngle), Angle (eulerAngles.y + yAngle), Angle (eulerAngles.z + zAngle));
		}

		static float Angle (float degrees) => (degrees % 360f + 360f) % 360f;
	}

	public class Collider : Component
	{
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public override string ToString () => string.Format ("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
	}

	// Keeps the rotation as Euler angles: nothing here composes rotations.
	public struct Quaternion
	{
		internal Vector3 euler;
		public static Quaternion identity => new Quaternion ();
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Input
	{
		internal static bool down, up;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButtonDown (int button) => button == 0 && down;
		public static bool GetMouseButtonUp (int button) => button == 0 && up;
	}

	// Saved as KEY=VALUE lines in the file named by PLAYERPREFS, else PlayerPrefs.txt here.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;

		static string path => Environment.GetEnvironmentVariable ("PLAYERPREFS") ?? "PlayerPrefs.txt";

		static Dictionary<string, int> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, int> ();
					if (File.Exists (path)) {
						foreach (string line in File.ReadAllLines (path)) {
							string[] kv = line.Split ('=');
							if (kv.Length == 2 && int.TryParse (kv [1], out int v))
								values [kv [0]] = v;
						}
					}
				}
				return values;
			}
		}

		public static int GetInt (string key) => Values.TryGetValue (key, out int v) ? v : 0;

		public static void SetInt (string key, int value)
		{
			Values [key] = value;
			// Each SetInt rewrites the file, whereas Unity keeps changes in memory until
			// PlayerPrefs.Save or quitting.
			Save ();
		}

		public static void DeleteAll ()
		{
			Values.Clear ();
			Save ();
		}

		static void Save () => File.WriteAllLines (path, Values.Select (kv => kv.Key + "=" + kv.Value));
	}

	public static class Application
	{
		public static int loadedLevel => Array.IndexOf (Engine.buildOrder, Engine.scene);
		public static void LoadLevel (int index) => Engine.pending = Engine.buildOrder [index];
		public static void OpenURL (string url) => Console.WriteLine ("OpenURL " + url);

		public static void Quit ()
		{
			Console.WriteLine ("Application.Quit: the game closes");
			Engine.quit = true;
		}
	}

	public class AudioSource : Behaviour
	{
		public void Play () => Console.WriteLine (AudioListener.volume > 0f ? "sound: " + gameObject.name + " plays" : "sound: " + gameObject.name + " is muted");
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	// No state machine: the triggers and clips asked for are printed and kept in order.
	public class Animator : Behaviour
	{
		public readonly List<string> triggers = new List<string> ();

		public void SetTrigger (string name)
		{
			triggers.Add (name);
			Console.WriteLine ("animation: " + gameObject.name + " trigger " + name);
		}
	}

	public class Animation : Behaviour
	{
		public readonly List<string> clips = new List<string> ();

		public void Play (string animation)
		{
			clips.Add (animation);
			Console.WriteLine ("animation: " + gameObject.name + " plays " + animation);
		}
	}

	public class Texture : Object
	{
	}

	public class Sprite : Object
	{
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute (string header)
		{
		}
	}
}
