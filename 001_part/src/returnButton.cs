using UnityEngine;

/// <summary>
/// The Android back key, which Unity reports as KeyCode.Escape, in the menu scene. GUIController
/// tells it which screen is showing; the key goes back from that screen.
/// </summary>
public class returnButton : MonoBehaviour
{
	public static returnButton Instance;
	private string screen = "MainMenu";

	void Awake()
	{
		Instance = this;
	}

	public void ImInMainMenu() { screen = "MainMenu"; }
	public void ImInExit() { screen = "Exit"; }
	public void ImInChooseLevel() { screen = "ChooseLevel"; }
	public void ImInRate() { screen = "Rate"; }
	public void ImInHS() { screen = "HS"; }
	public void ImInRandom() { screen = "Random"; }
	public void ImInBMR() { screen = "BMR"; }
	public void ImInBCR() { screen = "BCR"; }
	public void ImInM3() { screen = "3DM3"; }
	public void ImInBirthday() { screen = "Birthday"; }
	public void ImInMazecraft() { screen = "Mazecraft"; }
	public void ImInControls() { screen = "Controls"; }

	void Update()
	{
		if (!Input.GetKeyDown(KeyCode.Escape))
		{
			return;
		}
		// Each Exit_ method records the screen it goes back to.
		GUIController gui = GUIController.Instance;
		switch (screen)
		{
			case "MainMenu": gui.Open_ExitPanel(); break;
			case "Exit": gui.Exit_ExitPanel(); break;
			case "ChooseLevel": gui.Exit_ChooseLevels(); break;
			case "Rate": gui.Exit_Rate(); break;
			case "HS": gui.Exit_HS(); break;
			case "Random": gui.Exit_Random(); break;
			case "BMR": gui.Exit_BMR(); break;
			case "BCR": gui.Exit_BCR(); break;
			case "3DM3": gui.Exit_3DM3(); break;
			case "Birthday": gui.Exit_Birthday(); break;
			case "Mazecraft": gui.Exit_Mazecraft(); break;
			case "Controls": gui.Exit_Controls_Menu(); break;
		}
	}
}
