// Stand-in for Unity's static services (Time, Input, PlayerPrefs, Application, AudioListener,
// Debug), its web download (WWW, Texture2D), the Android bridge to the host activity, and the
// attributes the scripts carry. PlayerPrefs is an in-memory store; the activity answers nothing.
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>Scaled seconds since the run began; frozen while timeScale is 0.</summary>
		public static float time
		{
			get { return (float)StandIn.time; }
		}

		public static float timeScale = 1;
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27,
		A = 97,
		O = 111,
		Q = 113,
		U = 117
	}

	public static class Input
	{
		public static float GetAxis(string axisName)
		{
			float value;
			return StandIn.axes.TryGetValue(axisName, out value) ? value : 0;
		}

		/// <summary>A button is held while its axis is not 0.</summary>
		public static bool GetButton(string buttonName)
		{
			return GetAxis(buttonName) != 0;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return StandIn.keysDown.Contains(key);
		}
	}

	public static class PlayerPrefs
	{
		public static bool HasKey(string key)
		{
			return StandIn.prefs.ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			StandIn.prefs.Remove(key);
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Get(key, defaultValue);
		}

		public static float GetFloat(string key, float defaultValue = 0)
		{
			return Get(key, defaultValue);
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Get(key, defaultValue);
		}

		public static void SetInt(string key, int value)
		{
			StandIn.prefs[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			StandIn.prefs[key] = value;
		}

		public static void SetString(string key, string value)
		{
			StandIn.prefs[key] = value;
		}

		// As in the engine, a key stored with another type reads as the default.
		private static T Get<T>(string key, T defaultValue)
		{
			object value;
			return StandIn.prefs.TryGetValue(key, out value) && value is T typed ? typed : defaultValue;
		}
	}

	public static class Application
	{
		public static int targetFrameRate;

		public static void OpenURL(string url)
		{
			StandIn.OpenedURLs.Add(url);
			Debug.Log("OpenURL " + url);
		}

		public static void Quit()
		{
			StandIn.QuitRequested = true;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	/// <summary>Log lines go to standard error, as the device log keeps them apart from the screen.</summary>
	public static class Debug
	{
		/// <summary>A release build.</summary>
		public static bool isDebugBuild
		{
			get { return false; }
		}

		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public class AsyncOperation
	{
	}

	/// <summary>
	/// A real GET of the URL in the background while frames go on; a coroutine that yields it waits
	/// until it is done. A failed download leaves text empty and the texture without bytes, and says
	/// why in error.
	/// </summary>
	public class WWW
	{
		private readonly Task<byte[]> download;
		private string failure;

		public WWW(string url)
		{
			download = Fetch(url);
			StandIn.downloads.Add(download);
		}

		private async Task<byte[]> Fetch(string url)
		{
			try
			{
				using (HttpClient client = new HttpClient())
				{
					return await client.GetByteArrayAsync(url);
				}
			}
			catch (Exception e)
			{
				Debug.Log("WWW " + url + ": " + e.Message);
				failure = e.Message;
				return new byte[0];
			}
		}

		/// <summary>Null unless the finished download failed.</summary>
		public string error
		{
			get { return isDone ? failure : null; }
		}

		public bool isDone
		{
			get { return download.IsCompleted; }
		}

		public string text
		{
			get { return isDone ? Encoding.UTF8.GetString(download.Result) : ""; }
		}

		public Texture2D texture
		{
			get { return new Texture2D(isDone ? download.Result : new byte[0]); }
		}
	}

	public class Texture2D : Object
	{
		private readonly byte[] data;

		internal Texture2D(byte[] data)
		{
			this.data = data;
		}

		public byte[] GetRawTextureData()
		{
			return data;
		}
	}

	/// <summary>
	/// The bridge to the Android activity that hosts the game. The activity here is a stand-in:
	/// each call is recorded and logged, and nothing answers (no ad reward, no purchase).
	/// </summary>
	public class AndroidJavaObject : IDisposable
	{
		public void Call(string methodName, params object[] args)
		{
			string call = methodName + "(" + string.Join(", ", args) + ")";
			StandIn.ActivityCalls.Add(call);
			Debug.Log("activity call: " + call);
		}

		public FieldType GetStatic<FieldType>(string fieldName) where FieldType : AndroidJavaObject, new()
		{
			return new FieldType();
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
		}
	}

	public class GUIStyle
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent)
		{
		}
	}
}
