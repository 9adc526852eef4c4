// The start program's scene code: builds each scene's objects as the engine would load them
// from the scene files, with every public field of a scene script filled.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
	public static readonly string[] BuildList =
	{
		"menu", "level0", "level1", "level_0_5_rainy", "level2_circle", "level3", "level_birthday",
		"level_minecraft", "level0_v2", "level1_v2", "level2_v2", "level3_v2", "level4_v2", "level_random"
	};

	private static readonly Type[] MenuScripts =
	{
		typeof(GUIController), typeof(VIPbuy), typeof(returnButton), typeof(PlayGame_Gift), typeof(jifen),
		typeof(PurchasePanel), typeof(xinchuang), typeof(AllLevelsButton), typeof(ButtonPanel), typeof(passTextureWWW)
	};

	// VIPbuy comes along from the menu. The last three sit on the player object, the motor first,
	// since FPSInputController looks it up in Awake.
	private static readonly Type[] LevelScripts =
	{
		typeof(GUIController), typeof(PlayGame_Gift), typeof(timer), typeof(EndTimer2),
		typeof(CharacterMotor), typeof(FPSInputController), typeof(MouseLook)
	};

	private static readonly string[] StartHidden = { "LoadingScreen", "EndLevel_Panel", "record_time_UI", "fff", "Button_Mute" };

	/// <summary>A new run: the build list set, the menu scene loaded and built.</summary>
	public static void Boot()
	{
		StandIn.Reset();
		StandIn.SetBuildList(BuildList);
		SceneManager.sceneLoaded += (scene, mode) => Build(scene.buildIndex);
		SceneManager.LoadScene(0);
		StandIn.Frame();
	}

	private static void Build(int buildIndex)
	{
		List<Component> scripts = new List<Component>();
		GameObject player = null;
		foreach (Type type in buildIndex == 0 ? MenuScripts : LevelScripts)
		{
			bool onPlayer = type == typeof(CharacterMotor) || type == typeof(FPSInputController) || type == typeof(MouseLook);
			if (onPlayer && player == null)
			{
				player = new GameObject("Player");
			}
			scripts.Add((onPlayer ? player : new GameObject(type.Name)).AddComponent(type));
		}
		foreach (Component script in scripts)
		{
			Fill(script);
		}
	}

	private static void Fill(Component script)
	{
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type type = field.FieldType;
			if (type == typeof(GameObject))
			{
				field.SetValue(script, Named(field.Name));
			}
			else if (type == typeof(GameObject[]))
			{
				GameObject[] objects = new GameObject[12];
				for (int i = 0; i < objects.Length; i++)
				{
					objects[i] = Named(field.Name + "[" + i + "]");
				}
				field.SetValue(script, objects);
			}
			else if (type == typeof(Button) || type == typeof(Text) || type == typeof(Image))
			{
				GameObject go = Named(field.Name);
				field.SetValue(script, go.GetComponent(type) ?? go.AddComponent(type));
			}
			else if (typeof(MonoBehaviour).IsAssignableFrom(type))
			{
				field.SetValue(script, Find(type) ?? new GameObject(field.Name).AddComponent(type));
			}
		}
	}

	/// <summary>The scene's object of that name, or a new one, shown unless the game only shows it on a player's action.</summary>
	private static GameObject Named(string name)
	{
		foreach (GameObject go in StandIn.Objects)
		{
			if (go.name == name)
			{
				return go;
			}
		}
		GameObject created = new GameObject(name);
		created.SetActive(!(name.StartsWith("Panel_") && name != "Panel_Start") && Array.IndexOf(StartHidden, name) < 0);
		return created;
	}

	public static Component Find(Type type)
	{
		foreach (Component c in StandIn.Components())
		{
			if (type.IsInstanceOfType(c))
			{
				return c;
			}
		}
		return null;
	}
}
