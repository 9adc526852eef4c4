using System.Linq;
using System.Net;
using System.Net.Http;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the game as the player does: its scene code, its command forms, its frames.</summary>
public abstract class Game
{
	// The menu's promo fetch goes to a closed loopback port unless a test serves it.
	static Game()
	{
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:9");
	}

	protected static void Boot(string controls = null)
	{
		Scenes.Boot();
		StandIn.RunFor(1);
		if (controls != null)
		{
			PlayerPrefs.SetString(controls, "stored");
		}
	}

	/// <summary>One player command, then the second of frames the player runs after it.</summary>
	protected static void Do(string command)
	{
		Program.Run(command.Split(' '));
		StandIn.RunFor(1);
	}

	protected static GameObject Obj(string name)
	{
		return StandIn.Objects.Last(go => go.name == name);
	}

	protected static bool Shown(string name)
	{
		return Obj(name).activeSelf;
	}

	protected static string Text(string name)
	{
		return Obj(name).GetComponent<Text>().text;
	}

	protected static T Get<T>() where T : Component
	{
		return (T)Scenes.Find(typeof(T));
	}

	protected static string Scene
	{
		get { return SceneManager.GetActiveScene().name; }
	}

	protected static string LastCall
	{
		get { return StandIn.ActivityCalls.LastOrDefault(); }
	}

	/// <summary>How often the activity was asked for that call.</summary>
	protected static int Calls(string call)
	{
		return StandIn.ActivityCalls.Count(c => c == call);
	}
}
