// The start: a console program that does the engine's and the Android host's part. It builds the
// menu scene, then reads commands from standard input, one a line, runs frames and prints what a
// person would see change. Log lines go to standard error.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Scenes.Boot();
		Screen seen = new Screen();
		SceneManager.sceneLoaded += (scene, mode) => Screen.built = new Screen();
		Settle(1);
		Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
		seen = seen.PrintChanges();
		string line;
		while (!StandIn.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
			{
				continue;
			}
			if (words[0] == "wait" && words.Length == 2)
			{
				Settle(float.Parse(words[1], CultureInfo.InvariantCulture));
			}
			else
			{
				Run(words);
				Settle(1);
			}
			seen = seen.PrintChanges();
		}
		if (StandIn.QuitRequested)
		{
			Console.WriteLine("the game quit");
		}
	}

	/// <summary>
	/// Frames for that long; then, while a download is still running (for at most 10 s), frames
	/// at the engine's real pace until it is done.
	/// </summary>
	private static void Settle(float seconds)
	{
		StandIn.RunFor(seconds);
		for (int n = 600; n > 0 && StandIn.Downloading; n--)
		{
			System.Threading.Thread.Sleep(16);
			StandIn.Frame();
		}
	}

	/// <summary>key KEY, axis NAME VALUE, or NAME [ARG] / Type.NAME [ARG] for a click or a call.</summary>
	public static void Run(string[] words)
	{
		if (words[0] == "key" && words.Length == 2)
		{
			StandIn.PressKey(Enum.Parse<KeyCode>(words[1]));
		}
		else if (words[0] == "axis" && words.Length >= 3)
		{
			StandIn.SetAxis(string.Join(" ", words, 1, words.Length - 2), float.Parse(words[words.Length - 1], CultureInfo.InvariantCulture));
		}
		else
		{
			Invoke(words[0], words.Length > 1 ? words[1] : null);
		}
	}

	/// <summary>
	/// The click of the Button named so, or else the call of the method on the live scripts that
	/// have it, as a scene's button or SendMessage makes it. Type.NAME aims at one script type and
	/// reaches the engine's own messages too (OnTriggerEnter).
	/// </summary>
	private static void Invoke(string target, string arg)
	{
		int dot = target.IndexOf('.');
		string typeName = dot < 0 ? null : target.Substring(0, dot);
		string method = target.Substring(dot + 1);
		if (method.EndsWith("CallBack") || method == "Huidiao")
		{
			Console.WriteLine(method + " is the Android activity's answer, and the activity stand-in answers nothing here");
			return;
		}
		Button button = typeName == null ? StandIn.Components().OfType<Button>().FirstOrDefault(b => b.name == method) : null;
		if (button != null)
		{
			button.onClick.Invoke();
			return;
		}
		BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | (typeName == null ? 0 : BindingFlags.NonPublic);
		bool called = false;
		foreach (Component c in StandIn.Components().Where(c => c is MonoBehaviour && (typeName == null || c.GetType().Name == typeName)))
		{
			MethodInfo m = c.GetType().GetMethods(flags).FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= 1);
			if (m == null || !c)
			{
				continue;
			}
			ParameterInfo[] parameters = m.GetParameters();
			object[] args = parameters.Length == 0 ? null : new[] { Argument(parameters[0].ParameterType, arg) };
			called = true;
			try
			{
				m.Invoke(c, args);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(target + " failed: " + e.InnerException.Message);
			}
		}
		if (!called)
		{
			Console.WriteLine("nothing here answers " + target);
		}
	}

	private static object Argument(Type type, string arg)
	{
		if (arg == null || !(type.IsPrimitive || type == typeof(string)))
		{
			return type.IsValueType ? Activator.CreateInstance(type) : null;
		}
		return Convert.ChangeType(arg, type, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// What a person sees: the scene, shown objects, texts, colours, the sound, the Player's view
	/// and motion, activity calls and opened URLs.
	/// </summary>
	private sealed class Screen
	{
		/// <summary>The scene last loaded as Scenes built it, until the changes since are printed.</summary>
		public static Screen built;

		private static readonly string[] PlayerLabels = { "Player view: ", "Player move: ", "Player jump: " };
		private readonly string scene = SceneManager.GetActiveScene().name;
		private readonly Dictionary<GameObject, bool> shown = StandIn.Objects.ToDictionary(go => go, go => go.activeSelf);
		private readonly Dictionary<Component, string> looks = StandIn.Components().Where(c => c is Text || c is Image).ToDictionary(c => c, Look);
		private readonly int calls = StandIn.ActivityCalls.Count;
		private readonly int urls = StandIn.OpenedURLs.Count;
		private readonly float volume = AudioListener.volume;
		private readonly object[] player = Player();

		private static string Look(Component c)
		{
			return c is Text t ? t.text : ((Image)c).color.ToString();
		}

		private static object[] Player()
		{
			CharacterMotor motor = StandIn.Components().OfType<CharacterMotor>().FirstOrDefault();
			return motor == null ? null : new object[] { motor.transform.localEulerAngles, motor.inputMoveDirection, motor.inputJump };
		}

		public Screen PrintChanges()
		{
			Screen now = new Screen();
			Screen since = built ?? this;
			if (built != null)
			{
				Console.WriteLine("scene " + now.scene + " loaded");
				built = null;
			}
			foreach (KeyValuePair<GameObject, bool> o in now.shown)
			{
				bool before;
				if (since.shown.TryGetValue(o.Key, out before) && before != o.Value)
				{
					Console.WriteLine((o.Value ? "shown: " : "hidden: ") + o.Key.name);
				}
			}
			foreach (KeyValuePair<Component, string> o in now.looks)
			{
				string before;
				if (since.looks.TryGetValue(o.Key, out before) && before != o.Value)
				{
					Console.WriteLine(o.Key.name + ": " + o.Value);
				}
			}
			if ((volume == 0) != (now.volume == 0))
			{
				Console.WriteLine(now.volume == 0 ? "sound off" : "sound on");
			}
			for (int i = 0; now.player != null && since.player != null && i < PlayerLabels.Length; i++)
			{
				if (!now.player[i].Equals(since.player[i]))
				{
					Console.WriteLine(PlayerLabels[i] + now.player[i]);
				}
			}
			foreach (string call in StandIn.ActivityCalls.Skip(calls))
			{
				Console.WriteLine("activity call: " + call);
			}
			foreach (string url in StandIn.OpenedURLs.Skip(urls))
			{
				Console.WriteLine("open URL: " + url);
			}
			return now;
		}
	}
}
