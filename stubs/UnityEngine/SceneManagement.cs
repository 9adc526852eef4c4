// Stand-in for Unity's scene manager: a build list of scene names by index, and loads applied
// at the end of the frame (objects not kept are destroyed, then sceneLoaded is raised, which is
// where the start program builds the new scene's objects).
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public Scene(int buildIndex, string name)
		{
			this.buildIndex = buildIndex;
			this.name = name;
		}

		public int buildIndex { get; }

		public string name { get; }
	}

	public enum LoadSceneMode
	{
		Single,
		Additive
	}

	public static class SceneManager
	{
		internal static string[] buildList = new string[0];
		private static int active = -1;
		private static int pending = -1;

		public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

		public static Scene GetActiveScene()
		{
			return new Scene(active, active < 0 ? "" : buildList[active]);
		}

		/// <summary>As in the engine, an index not in the build list is logged and nothing loads.</summary>
		public static void LoadScene(int sceneBuildIndex)
		{
			if (sceneBuildIndex < 0 || sceneBuildIndex >= buildList.Length)
			{
				Debug.Log("Scene with build index " + sceneBuildIndex + " couldn't be loaded: it is not in the build list");
				return;
			}
			pending = sceneBuildIndex;
		}

		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
		{
			LoadScene(sceneBuildIndex);
			return new AsyncOperation();
		}

		internal static void ApplyPendingLoad()
		{
			if (pending < 0)
			{
				return;
			}
			active = pending;
			pending = -1;
			foreach (GameObject go in StandIn.objects.ToArray())
			{
				if (!go.keptOnLoad)
				{
					Object.Destroy(go);
				}
			}
			sceneLoaded?.Invoke(GetActiveScene(), LoadSceneMode.Single);
		}

		internal static void Reset()
		{
			active = -1;
			pending = -1;
			sceneLoaded = null;
		}
	}
}
