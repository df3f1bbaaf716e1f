// A stand-in for the Unity engine: the frame loop, time, coroutines and level loads, all in
// simulated time.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>The stand-in's own frame loop, in Unity's place; not a Unity type.</summary>
	public static class Loop
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();

		static readonly List<Routine> routines = new List<Routine>();

		/// <summary>
		/// Runs one frame that starts at Time.time and lasts the given seconds: new scripts get Main and
		/// Start, enabled scripts of active objects get Update, waiting coroutines that are due go on, and
		/// OnGUI follows.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds;
			Application.FinishLoads();
			foreach (MonoBehaviour script in Scripts())
			{
				if (!script.started)
				{
					script.started = true;
					script.Call("Main", null);
					script.Call("Start", null);
				}
			}
			foreach (MonoBehaviour script in Scripts())
				script.Call("Update", null);
			foreach (Routine routine in routines.ToArray())
				if (routine.Due())
					Step(routine);
			foreach (MonoBehaviour script in Scripts())
				script.Call("OnGUI", null);
			Time.time += seconds;
		}

		/// <summary>Empties the world, as between two test runs.</summary>
		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			Time.time = 0;
			Time.deltaTime = 0;
			Application.Reset();
			PlayerPrefs.ints.Clear();
			QualitySettings.currentLevel = 0;
			GUI.color = default;
		}

		internal static void Start(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			routines.Add(routine);
			Step(routine);
		}

		static void Step(Routine routine)
		{
			if (!routine.body.MoveNext())
			{
				routines.Remove(routine);
				return;
			}
			routine.resumeAt = Time.time + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
			routine.loading = routine.body.Current as AsyncOperation;
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject obj in objects)
				if (obj.active)
					foreach (Component component in obj.components)
						if (component is MonoBehaviour script && script.enabled)
							scripts.Add(script);
			return scripts;
		}

		class Routine
		{
			internal MonoBehaviour owner;

			internal IEnumerator body;

			internal float resumeAt;

			internal AsyncOperation loading;

			internal bool Due() => owner && owner.gameObject && owner.gameObject.active
				&& Time.time >= resumeAt && (loading == null || loading.isDone);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }

		public static float deltaTime { get; internal set; }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class AsyncOperation
	{
		internal string level;

		public bool isDone { get; internal set; }
	}

	/// <summary>There are no scene files: a load records the level's name and builds nothing.</summary>
	public static class Application
	{
		static readonly List<AsyncOperation> loading = new List<AsyncOperation>();

		public static string loadedLevelName { get; private set; }

		public static void LoadLevel(string name) => loadedLevelName = name;

		/// <summary>The load finishes at the start of the next frame.</summary>
		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation operation = new AsyncOperation { level = name };
			loading.Add(operation);
			return operation;
		}

		internal static void FinishLoads()
		{
			foreach (AsyncOperation operation in loading)
			{
				operation.isDone = true;
				loadedLevelName = operation.level;
			}
			loading.Clear();
		}

		internal static void Reset()
		{
			loading.Clear();
			loadedLevelName = null;
		}
	}
}
