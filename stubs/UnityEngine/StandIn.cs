// Stand-in for the Unity engine's player loop. This class is not Unity's: it holds the calls the
// start program drives the stand-in with (reset, build list, keys, axes, frames) and what it reads
// back (live objects, Android activity calls, opened URLs, quit).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class StandIn
	{
		/// <summary>One frame at the 60 frames a second that GUIController asks for.</summary>
		public const float FrameStep = 1f / 60f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		private static HashSet<KeyCode> keysPressed = new HashSet<KeyCode>();
		internal static double time;
		internal static readonly List<System.Threading.Tasks.Task> downloads = new List<System.Threading.Tasks.Task>();

		public static readonly List<string> ActivityCalls = new List<string>();
		public static readonly List<string> OpenedURLs = new List<string>();
		public static bool QuitRequested;

		/// <summary>Whether a WWW download is still running.</summary>
		public static bool Downloading
		{
			get
			{
				downloads.RemoveAll(d => d.IsCompleted);
				return downloads.Count > 0;
			}
		}

		/// <summary>The live objects, kept ones included.</summary>
		public static IReadOnlyList<GameObject> Objects
		{
			get { return objects; }
		}

		public static IEnumerable<Component> Components()
		{
			foreach (GameObject go in objects.ToArray())
			{
				foreach (Component c in go.components.ToArray())
				{
					yield return c;
				}
			}
		}

		/// <summary>A new run: no objects, no stored prefs, time at 0, no scene loaded.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
			{
				Object.Destroy(go);
			}
			coroutines.Clear();
			downloads.Clear();
			prefs.Clear();
			axes.Clear();
			keysDown.Clear();
			keysPressed.Clear();
			ActivityCalls.Clear();
			OpenedURLs.Clear();
			QuitRequested = false;
			time = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			SceneManager.Reset();
		}

		public static void SetBuildList(params string[] sceneNames)
		{
			SceneManager.buildList = sceneNames;
		}

		/// <summary>The key reads as pressed (GetKeyDown) during the next frame only.</summary>
		public static void PressKey(KeyCode key)
		{
			keysPressed.Add(key);
		}

		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}

		/// <summary>
		/// One frame: scaled time advances, Start then Update run on the enabled behaviours of active
		/// objects, coroutines whose wait is over go on, and a pending scene load is applied.
		/// </summary>
		public static void Frame()
		{
			keysDown = keysPressed;
			keysPressed = new HashSet<KeyCode>();
			time += FrameStep * Time.timeScale;
			foreach (MonoBehaviour b in Running())
			{
				if (!b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (MonoBehaviour b in Running())
			{
				if (b.started)
				{
					Call(b, "Update");
				}
			}
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (!c.owner)
				{
					coroutines.Remove(c);
				}
				else if (c.Ready() && !c.Step())
				{
					coroutines.Remove(c);
				}
			}
			SceneManager.ApplyPendingLoad();
		}

		/// <summary>Frames for that long in unscaled time (they run while time is frozen too).</summary>
		public static void RunFor(float seconds)
		{
			for (int n = (int)Math.Round(seconds / FrameStep); n > 0; n--)
			{
				Frame();
			}
		}

		private static List<MonoBehaviour> Running()
		{
			List<MonoBehaviour> running = new List<MonoBehaviour>();
			foreach (Component c in Components())
			{
				if (c is MonoBehaviour b && b.enabled && b.gameObject.activeSelf && b)
				{
					running.Add(b);
				}
			}
			return running;
		}

		/// <summary>
		/// Calls a message method (Awake, Start, Update) of any visibility where the script has one.
		/// As in the engine, an exception is logged and the frame goes on.
		/// </summary>
		internal static void Call(object target, string methodName)
		{
			MethodInfo m = Message(target.GetType(), methodName);
			try
			{
				m?.Invoke(target, null);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}

		private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		private static MethodInfo Message(Type type, string methodName)
		{
			MethodInfo m;
			if (!messages.TryGetValue((type, methodName), out m))
			{
				for (Type t = type; m == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
				{
					m = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				messages[(type, methodName)] = m;
			}
			return m;
		}
	}

	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		private readonly System.Collections.IEnumerator routine;
		private double resumeAt;

		internal Coroutine(MonoBehaviour owner, System.Collections.IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		/// <summary>Runs to the next yield; false when the routine has ended.</summary>
		internal bool Step()
		{
			if (!routine.MoveNext())
			{
				return false;
			}
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeAt = wait != null ? StandIn.time + wait.seconds : 0;
			return true;
		}

		internal bool Ready()
		{
			WWW download = routine.Current as WWW;
			return download != null ? download.isDone : StandIn.time >= resumeAt;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
