// Stand-in for the Unity engine, not the engine: only the members that the game's scripts call,
// and the frame loop that the start runs.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		static List<MonoBehaviour> created = new List<MonoBehaviour> ();
		static List<MonoBehaviour> running = new List<MonoBehaviour> ();
		static List<Action> answers = new List<Action> ();

		public MonoBehaviour ()
		{
			created.Add (this);
		}

		// A network answers in the next frame, never inside the call that asked.
		public static void NextFrame (Action answer)
		{
			answers.Add (answer);
		}

		// One frame: Start for each behaviour created since the last one, Update for all, the
		// answers to the frame before, then what the player does in this frame.
		public static void RunFrame (Action input)
		{
			List<Action> due = answers;
			answers = new List<Action> ();
			List<MonoBehaviour> starting = created;
			created = new List<MonoBehaviour> ();
			running.AddRange (starting);
			starting.ForEach (b => b.Call ("Start"));
			running.ForEach (b => b.Call ("Update"));
			due.ForEach (answer => answer ());
			if (input != null)
				input ();
		}

		void Call (string name)
		{
			MethodInfo method = GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (this, null);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Application
	{
		public static int loadedLevel;
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		// The maximum is excluded.
		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			ints.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value)
		{
			ints[key] = value;
		}
	}
}
