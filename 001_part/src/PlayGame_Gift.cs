using UnityEngine;

/// <summary>
/// The gift offer shown in every scene. Once the host activity reports the 180 gift as had
/// ("180hui" = 1), VIPbuy calls hui and the offer is taken away, in this scene and the later ones.
/// </summary>
public class PlayGame_Gift : MonoBehaviour
{
	public static PlayGame_Gift Instance;

	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		if (PlayerPrefs.GetInt("180hui") == 1)
		{
			hui();
		}
	}

	public void hui()
	{
		gameObject.SetActive(false);
	}
}
