// Stands in for the Unity engine's loop: the running scene, Start, FixedUpdate every 0.02 s of game time,
// coroutines waiting on WaitForSeconds, and scene loading through the host's scene builders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		const double fixedDeltaTime = 0.02;
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		public static int scene = -1;
		public static bool quit;
		internal static int pendingLevel = -1;
		static long steps;
		static double time { get { return steps * fixedDeltaTime; } }
		static readonly List<Routine> routines = new List<Routine>();

		class Routine
		{
			public IEnumerator body;
			public double due;
		}

		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			scenes.Clear();
			scene = pendingLevel = -1;
			steps = 0;
			quit = false;
		}

		// Ends the running scene, has the host build scene `index`, and starts its scripts.
		public static void Load(int index)
		{
			objects.Clear();
			routines.Clear();
			pendingLevel = -1;
			scene = index;
			scenes[index]();
			StartNew();
		}

		// Runs the loop for `seconds` of game time in fixed steps, until the game quits.
		public static void Run(double seconds)
		{
			for (long n = (long)Math.Round(seconds / fixedDeltaTime); n > 0 && !quit; n--) Step();
		}

		static List<MonoBehaviour> ActiveBehaviours()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static void StartNew()
		{
			foreach (var behaviour in ActiveBehaviours())
				if (!behaviour.started && behaviour.gameObject.activeInHierarchy)
				{
					behaviour.started = true;
					behaviour.Call("Start");
				}
		}

		static void Step()
		{
			StartNew();
			foreach (var behaviour in ActiveBehaviours())
				if (behaviour.gameObject.activeInHierarchy) behaviour.Call("FixedUpdate");
			steps++;
			foreach (var routine in routines.ToList())
				if (time + 1e-9 >= routine.due) Resume(routine);
			if (pendingLevel >= 0) Load(pendingLevel);
		}

		internal static void StartCoroutine(IEnumerator body)
		{
			var routine = new Routine { body = body };
			routines.Add(routine);
			Resume(routine);
		}

		static void Resume(Routine routine)
		{
			if (!routines.Contains(routine)) return;
			if (routine.body.MoveNext())
				routine.due = time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
			else
				routines.Remove(routine);
		}
	}
}
