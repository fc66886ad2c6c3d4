// Stand-in for the Unity engine: what the menu scripts call, and a player loop that runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Only null is false here; Unity's also treats destroyed objects as false.
		/// </summary>
		public static implicit operator bool(Object o) => o is not null;
	}

	public class GameObject : Object
	{
		public string name;
		public bool activeSelf = true;
		/// <summary>
		/// Parents are ignored here; in Unity it is false under any inactive parent.
		/// </summary>
		public bool activeInHierarchy => activeSelf;
		public Transform transform = new ();
		public GameObject gameObject => this;
		internal List<MonoBehaviour> components = new ();

		public GameObject(string name) => this.name = name;
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			// Awake waits for the next Run tick here; Unity calls it inside AddComponent on an
			// active object.
			T component = new () { gameObject = this };
			components.Add (component);
			PlayerLoop.behaviours.Add (component);
			return component;
		}
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		internal int step;

		public void Invoke(string method, float time) => PlayerLoop.At (time, () => Call (method));
		public void StartCoroutine(string method) => PlayerLoop.Step ((IEnumerator)Call (method));
		internal object Call(string method) => GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
	}

	public static class PlayerLoop
	{
		public static float time;
		static string[] steps = { "Awake", "Start", "Update" };
		internal static List<MonoBehaviour> behaviours = new ();
		static List<(float at, Action run)> due = new ();

		internal static void At(float delay, Action run) => due.Add ((time + delay, run));

		internal static void Step(IEnumerator routine)
		{
			if (routine.MoveNext ())
				At ((routine.Current as WaitForSeconds)?.seconds ?? 0, () => Step (routine));
		}

		public static void NewScene()
		{
			behaviours.Clear ();
			due.Clear ();
		}

		public static void Run(float seconds)
		{
			for (float end = time + seconds - 0.01f; time < end;) {
				time += 0.02f;
				for (int step = 0; step < 3; step++)
					foreach (MonoBehaviour b in behaviours.FindAll (b => b.gameObject.activeSelf && b.step == step)) {
						b.step = Math.Min (step + 1, 2);
						b.Call (steps [step]);
					}
				var now = due.FindAll (d => d.at <= time);
				due.RemoveAll (now.Contains);
				now.ForEach (d => d.run ());
			}
		}
	}

	public class Transform
	{
		public Vector3 position, forward;

		/// <summary>
		/// Here forward is the raw offset; Unity's LookAt rotates the transform and forward stays
		/// unit length.
		/// </summary>
		public void LookAt(Transform target) => forward = new (target.position.x - position.x, target.position.y - position.y, target.position.z - position.z);
	}

	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 zero = new (0, 0, 0), one = new (1, 1, 1);
		/// <summary>
		/// t is not clamped here, unlike Unity's Lerp, which clamps it to 0..1.
		/// </summary>
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
	}

	public static class Screen
	{
		public static int sleepTimeout, height = 1080;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	// Kept in memory; Save writes them to a file that the next start reads.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs = File.Exists (file) ? File.ReadAllLines (file).Select (l => l.Split ('=', 2)).ToDictionary (p => p[0], p => p[1]) : new ();

		public static string GetString(string key) => prefs.GetValueOrDefault (key, "");
		public static int GetInt(string key, int defaultValue = 0) => int.TryParse (GetString (key), out int v) ? v : defaultValue;
		public static void SetString(string key, string value) => prefs[key] = value;
		public static void SetInt(string key, int value) => prefs[key] = value.ToString ();
		public static bool HasKey(string key) => prefs.ContainsKey (key);
		public static void Save() => File.WriteAllLines (file, prefs.Select (p => p.Key + "=" + p.Value));
		public static void DeleteAll() => prefs.Clear ();
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine (message);
	}

	public record WaitForSeconds(float seconds);

	public class Animator : Object { }
}

namespace UnityEngine.UI
{
	public class Text : Object
	{
		public string text;
	}

	public class Button : Object { }
}

// Stand-in for the Facebook SDK: the scripts only name its namespace.
namespace Facebook.Unity { }
