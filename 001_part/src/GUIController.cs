/*
 * Runs the menus and in-level interface of a Unity game: it switches panels on and off, stores
 * mute and control choices in PlayerPrefs, and loads scenes by build index. Scene 0 is the menu;
 * indices 1 to 13 are levels reached from two level-select pages. Many screens rewire a pair of
 * buttons to call named Java methods on the current Android activity, and matching one-string
 * callback methods hide the related objects afterwards. Every level load goes through
 * Load_ID_Level or LoadALevel. Load_ID_Level first sends a player with no saved control choice to
 * the controls panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GUIController : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so it points to whichever GUIController woke last, normally the one in the
	/// scene now loaded.
	/// </summary>
	public static GUIController Instance;
	// Exit game
	public GameObject Exit_ChooseObj;
	public Button Exit_Btn;
	public Button Exit_close;
	/// <summary>
	/// Arrow_Right
	/// </summary>
	public GameObject Arrow_RightObj;
	public Button Arrow_Right_Btn;
	public Button Arrow_Right_close;

	/// <summary>
	/// Arrow_Left
	/// </summary>
	public GameObject Arrow_LeftObj;
	public Button Arrow_Left_Btn;
	public Button Arrow_Left_close;

	//Arror点击按钮
	public GameObject Wowo;

	/// <summary>
	/// HS_Btn
	/// </summary>
	public GameObject HS_Obj;
	public Button HS_Btn;
	public Button HS_Close;

	/// <summary>
	/// Open_Controls
	/// </summary>
	public GameObject Open_ControlsObj;
	public Button Open_ControlsBtn;
	public Button Open_ControlsClose;

	/// <summary>
	/// Static, so it outlives scene loads; Load_ID_NextLevel sets it to the level just left and
	/// also saves it under the "levelid" key.
	/// </summary>
	public static int levelid;
	/// <summary>
	/// ========
	/// </summary>
	[Header("(((((((((((((((((((--------")]
	public GameObject Panel_Start;
	public GameObject Panel_ChooseLevel1; // First page
	public GameObject Panel_ChooseLevel2; // Second page
	public GameObject Panel_Rate;
	public GameObject Panel_HS;
	public GameObject Panel_Random;
	public GameObject Panel_BMR;
	public GameObject Panel_BCR;
	public GameObject Panel_3DM3;
	public GameObject Panel_Birthday;
	public GameObject Panel_Mazecraft;
	public GameObject Panel_Controls;
	public GameObject Panel_Controls_Menu;
	public GameObject Panel_Exit;
	public GameObject Panel_Credits;
	public GameObject Panel_CreditsImage;
	public GameObject Panel_Pause;
	public GameObject OnScreen_GUI;
	/// <summary>
	/// ========
	/// </summary>
	[Header("(((((((((((((((((((--------")]
	public GameObject Button_Mute;
	public GameObject Button_UnMute;
	public GameObject LoadingScreen;
	public Image ControlsJoystick;
	public Image ControlsSwipe;

	public Image button_level_2s01;
	public Image button_level_3s01;
	public Image button_level_4s01;
	public Image button_level_5s01;

	public Image button_level_2s02;
	public Image button_level_3s02;
	public Image button_level_4s02;
	public Image button_level_5s02;

	/// <summary>
	/// 积分 关卡分数 LevelPoint
	/// </summary>
	public Text HighScoreLevel1Text;
	public Text HighScoreLevel2Text;
	public Text HighScoreLevel3Text;
	public Text HighScoreLevel4Text;
	public Text HighScoreLevel5Text;
	public Text lminecraft_s01;
	public Text lbirthday_s01;

	// High scores of the second-page levels
	public Text HighScoreChannel1Text;
	public Text HighScoreChannel2Text;
	public Text HighScoreChannel3Text;
	public Text HighScoreChannel4Text;
	public Text HighScoreChannel5Text;

	//允许场景异步加载
	AsyncOperation async;

	//Level Section 1 -------------------------
	private bool level1;
	/// <summary>
	/// These private level flags record which level button was pressed. Nothing in this class sets
	/// them back to false, so Choose_Level follows the first true one in its fixed order.
	/// </summary>
	private bool level2;
	private bool level3;
	private bool level4;
	private bool level5;
	private bool levelmazecraft;
	private bool levelbirthday;
	private bool levelrandom;


	//Level Section 2 -------------------------
	private bool level1_2;
	private bool level2_2;
	private bool level3_2;
	private bool level4_2;
	private bool level5_2;

	//游戏中需要调用的 screens
	private int currentLevelID;

	//move scripts
	public GameObject UltimateJoystick_Obj;
	public GameObject Jump_Joy;
	public GameObject Jump_Swipe;
	public UltimateController _UltimateController;
	public SwipeManager _SwipeManager;
	public animationsMaze _animationsMaze;
	public SmoothFollowWithCameraBumper _SmoothFollowWithCameraBumper;
	public SmoothFollowM3 _SmoothFollowM3;

	/// <summary>
	/// LeveGift
	/// </summary>
	/// 
	public GameObject LevelGift_Obj;
	public Button Level_giftBtn;
	public Button Level_close;

	//
	public GameObject PauseGift_Obj;
	public Button pause_giftBtn;
	public Button pause_close;


	//启动时执行
	void Awake()
	{

		// Assigned in Awake rather than Start, so other objects can use Instance in their own
		// Start.
		Instance = this;


	}

	void Start()
	{

		// Time.timeScale is global and survives scene loads, so a scene entered after a pause
		// would otherwise stay frozen.
		Time.timeScale = 1;
		Application.targetFrameRate = 60;
		// Must come before Mute_Sound_Lvls and Controls_Setup, because both branch on this index.
		currentLevelID = SceneManager.GetActiveScene().buildIndex;
		// The "Mute" key is present only while muted: Mute_Sound writes it and UnMute_Sound
		// deletes it. Its value is never read.
		if (PlayerPrefs.HasKey("Mute"))
		{
			Mute_Sound_Lvls();
		}
		// The mute and control choices saved in PlayerPrefs are reapplied at the start of each
		// scene.
		Controls_Setup();
		print("暂！！");
	}



	// Sound on and off function
	public void Mute_Sound_Lvls()
	{
		// Volume is cut in every scene, but the mute and unmute buttons are switched only in scene
		// 0, the menu.
		AudioListener.volume = 0;
		if (currentLevelID == 0)
		{
			Button_Mute.SetActive(true);
			Button_UnMute.SetActive(false);
		}
	}

	// Joystick and swipe controls setup
	public void Controls_Setup()
	{
		// In the menu the control objects are not touched. In a level, the joystick setup is used
		// only if the "Controls_Joystick" key exists. Otherwise swipe is used, including when
		// neither key has been saved yet.
		if (currentLevelID != 0)
		{
			// Joystick mode turns on the joystick object, the UltimateController and the
			// animationsMaze script, shows the joystick jump button, and follows with
			// SmoothFollowM3 instead of the bumper camera.
			if (PlayerPrefs.HasKey("Controls_Joystick"))
			{
				UltimateJoystick_Obj.SetActive(true);
				_SwipeManager.enabled = false;
				_UltimateController.enabled = true;
				_animationsMaze.enabled = true;
				Jump_Joy.SetActive(true);
				Jump_Swipe.SetActive(false);
				_SmoothFollowWithCameraBumper.enabled = false;
				_SmoothFollowM3.enabled = true;
			}
			else
			{
				UltimateJoystick_Obj.SetActive(false);
				_SwipeManager.enabled = true;
				_UltimateController.enabled = false;
				_animationsMaze.enabled = false;
				Jump_Joy.SetActive(false);
				Jump_Swipe.SetActive(true);
				// In scene 13, swipe mode leaves both camera scripts as the scene set them.
				if (currentLevelID != 13)
				{
					_SmoothFollowWithCameraBumper.enabled = true;
					_SmoothFollowM3.enabled = false;
				}
			}
		}
		// This sits outside the branch above, so in scene 13 both jump buttons end up hidden
		// whichever control mode was chosen.
		if (currentLevelID == 13)
		{
			Jump_Joy.SetActive(false);
			Jump_Swipe.SetActive(false);
		}
	}


	//close game
	/// <summary>
	/// Open_ExitPanel
	/// </summary>
	public void Open_ExitPanel()
	{
		// The exit confirmation replaces the start panel. Exit_ExitPanel reverses both steps.
		Panel_Exit.SetActive(true);
		Panel_Start.SetActive(false);
		returnButton.Instance.ImInExit();

	}
	public void Exit_ExitPanel()
	{
		Panel_Exit.SetActive(false);
		Panel_Start.SetActive(true);
		returnButton.Instance.ImInMainMenu();
	}
	public void Exit_Game()
	{
		Application.Quit();
	}
	//Credits UI
	public void Open_Credits()
	{
		Panel_Credits.SetActive(true);
		Panel_CreditsImage.SetActive(true);
		Panel_Start.SetActive(false);
	}
	public void Exit_Credits()
	{
		Panel_Credits.SetActive(false);
		Panel_CreditsImage.SetActive(false);
		Panel_Start.SetActive(true);
		returnButton.Instance.ImInMainMenu();
	}

	//Back to main menu
	public void Menu_Button()
	{
		// The pause panel sets timeScale to 0, and LoadALevel waits on scaled time. Without this
		// reset, the menu would never load.
		Time.timeScale = 1;
		StartCoroutine(LoadALevel(0));
		print("菜单");
		// Runs right away, while the scene load is still waiting out its half second.
		VIPbuy.Instance.DestroyDuplicate();
		// UnityPlayer.currentActivity is the running Android activity, and Call invokes its Java
		// method "Menu" with no arguments. The using blocks dispose both Java references when
		// done.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
			jo.Call("Menu");
			}
		}
	}
	/// <summary>
	/// /Pause button 
	/// </summary>
	public void Pause_Button()
	{
		// The in-game interface is hidden and time is frozen until UnPause_Button restores both.
		Panel_Pause.SetActive(true);
		OnScreen_GUI.SetActive(false);
		Time.timeScale = 0;
		// RemoveAllListeners runs before AddListener, so opening pause again does not stack copies
		// of the handler. It removes only listeners added in code, not ones set in the inspector.
		pause_giftBtn.onClick.RemoveAllListeners();
		pause_giftBtn.onClick.AddListener(delegate () {
			print("pause Game");
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("Pause");
				}
			}
		});
	}
	/// <summary>
	/// Takes one string. Both "0" and any other value hide the pause gift object.
	/// </summary>
	public void GiftPause_CallBack(string name)
	{
		if (name == "0")
		{
			PauseGift_Obj.SetActive(false);
		}
		else
		{
			PauseGift_Obj.SetActive(false);
		}
	}
	//UnPause button
	public void UnPause_Button()
	{
		// Undoes Pause_Button in reverse: time first, then the interface comes back and the pause
		// panel goes.
		Time.timeScale = 1;
		OnScreen_GUI.SetActive(true);
		Panel_Pause.SetActive(false);
		print("------切换页面的时候");
	}
	//Sound mute on off
	public void Mute_Sound()
	{
		Button_Mute.SetActive(true);
		Button_UnMute.SetActive(false);
		// The stored value is arbitrary. Start and Mute_Sound_Lvls test only whether the key
		// exists.
		PlayerPrefs.SetString("Mute", "Muting");
		AudioListener.volume = 0;
	}
	public void UnMute_Sound()
	{
		Button_Mute.SetActive(false);
		Button_UnMute.SetActive(true);
		// Deleting the key, rather than storing another value, is what makes Start leave the sound
		// on in the next scene.
		PlayerPrefs.DeleteKey("Mute");
		AudioListener.volume = 1;
	}



	// -------------- Level Switch button --------------
	// First Page Level Buttons
	public void Open_ChooseLevel1()
	{
		LevelUnlockLogic();
		Panel_Start.SetActive(false);
		Panel_ChooseLevel1.SetActive(true);
		Panel_ChooseLevel2.SetActive(false);
		returnButton.Instance.ImInChooseLevel();
		// The gift and close buttons are rewired each time the first level page opens. The gift
		// button calls the Java method "Gift_Level_OnClick".
		Level_giftBtn.onClick.RemoveAllListeners();
		Level_giftBtn.onClick.AddListener(delegate () {
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
				jo.Call("Gift_Level_OnClick");
				}
			}
		});
		// Close hides the gift object before calling the Java method "ShowAD_OnClink", so the
		// object is gone whatever the Java side does.
		Level_close.onClick.RemoveAllListeners();
		Level_close.onClick.AddListener(delegate () {
			LevelGift_Obj.SetActive(false);
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{

				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("ShowAD_OnClink");
				}
			}
		});
	}
	/// <summary>
	/// Both branches hide the level gift object, so any string has the same effect.
	/// </summary>
	public void GiftLevel_CallBack(string name)
	{
		if (name == "0")
		{
			LevelGift_Obj.SetActive(false);
		}
		else
		{
			LevelGift_Obj.SetActive(false);
		}
	}
	public void Exit_ChooseLevels()
	{
		Panel_Start.SetActive(true);
		Panel_ChooseLevel1.SetActive(false);
		Panel_ChooseLevel2.SetActive(false);
		returnButton.Instance.ImInMainMenu();

		// Leaving level select rewires the exit pair in the same way: Exit_Btn calls
		// "ExitChooseLevels_OnClick", and Exit_close hides Exit_ChooseObj and then calls
		// "ShowAD_OnClink".
		Exit_Btn.onClick.RemoveAllListeners();
		Exit_Btn.onClick.AddListener(delegate () {
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("ExitChooseLevels_OnClick");
				}
			}
		});
		Exit_close.onClick.RemoveAllListeners();
		Exit_close.onClick.AddListener(delegate () {
			Exit_ChooseObj.SetActive(false);

			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("ShowAD_OnClink");
				}
			}
		});


	}
	/// <summary>
	/// Any value of num hides Exit_ChooseObj.
	/// </summary>
	public void ExitChooseLevels_CallBack(string num)
	{
		if (num == "0")
		{
			Exit_ChooseObj.SetActive(false);
		}
		else
		{
			Exit_ChooseObj.SetActive(false);
		}
	}


	//Arrow_Right方法
	public void Arrow_Right()
	{
		LevelUnlockLogic();
		Panel_Start.SetActive(false);
		Panel_ChooseLevel1.SetActive(false);
		Panel_ChooseLevel2.SetActive(true);

		// Moving to the second page wires the right-arrow pair: the button calls
		// "Arrow_Right_OnClick", and close hides Arrow_RightObj and calls "ShowAD_OnClink".
		Arrow_Right_Btn.onClick.RemoveAllListeners();
		Arrow_Right_Btn.onClick.AddListener(delegate () {
			Debug.Log("youyoubInabain");
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("Arrow_Right_OnClick");
				}
			}
		});
		Arrow_Right_close.onClick.RemoveAllListeners();
		Arrow_Right_close.onClick.AddListener(delegate () {
			Arrow_RightObj.SetActive(false);

			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{

				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("ShowAD_OnClink");
				}
			}
		});
	}

	/// <summary>
	/// Any value of num hides Arrow_RightObj.
	/// </summary>
	public void Arrow_Right_CallBack(string num)
	{
		if (num == "0")
		{
			Arrow_RightObj.SetActive(false);
		}
		else
		{
			Arrow_RightObj.SetActive(false);
		}
	}

	//Arrow_Left方法
	public void Arrow_Left()
	{
		Panel_Start.SetActive(false);
		Panel_ChooseLevel1.SetActive(true);
		Panel_ChooseLevel2.SetActive(false);

		// This mirrors Arrow_Right for the return to page one. Java "Arrow_Left_OnClick" is called
		// on press, and close hides Arrow_LeftObj.
		Arrow_Left_Btn.onClick.RemoveAllListeners();
		Arrow_Left_Btn.onClick.AddListener(delegate () {
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("Arrow_Left_OnClick");
				}
			}
		});
		Arrow_Left_close.onClick.RemoveAllListeners();
		Arrow_Left_close.onClick.AddListener(delegate () {
			Arrow_LeftObj.SetActive(false);

			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{

				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("ShowAD_OnClink");
				}
			}
		});
	}

	/// <summary>
	/// Any value of num hides Arrow_LeftObj.
	/// </summary>
	public void Arrow_Left_CallBack(string num)
	{
		if (num == "0")
		{
			Arrow_LeftObj.SetActive(false);
		}
		else
		{
			Arrow_LeftObj.SetActive(false);
		}
	}
	/// <summary>
	/// Rate UI
	/// </summary>
	/// 
	// Open the game's store page
	public void Open_Rate_URL()
	{
		Application.OpenURL("market://details?id=com.lorrorix.Maze");
	}
	public void Open_Rate()
	{
		// Opening the rate panel calls the Java method "ShowAD_OnClink" right away, with no button
		// press in between.
		Panel_Start.SetActive(false);
		Panel_Rate.SetActive(true);
		returnButton.Instance.ImInRate();

		//强制播放广告
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{

			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("ShowAD_OnClink");
			}
		}
	}
	public void Exit_Rate()
	{
		Panel_Start.SetActive(true);
		Panel_Rate.SetActive(false);
		returnButton.Instance.ImInMainMenu();
		//Arror回去没事关
		Wowo.SetActive(false);
		// Leaving the rate panel also hides Wowo and calls "ShowAD_OnClink" again.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{

			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("ShowAD_OnClink");
			}
		}
	}

	/// <summary>
	/// HighScore UI
	/// </summary>
	/// 
	public void Open_HS()
	{
		Panel_Start.SetActive(false);
		Panel_HS.SetActive(true);
		// The scores are read from PlayerPrefs every time the panel opens, so a score saved in a
		// level shows up without a restart.
		HS_Results();
		returnButton.Instance.ImInHS();

		// The high-score pair is wired like the others: HS_Btn calls "HS_OnClink", and HS_Close
		// hides HS_Obj and calls "ShowAD_OnClink".
		HS_Btn.onClick.RemoveAllListeners();
		HS_Btn.onClick.AddListener(delegate () {
			print("HS_Obj_--------");
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("HS_OnClink");
				}
			}
		});
		HS_Close.onClick.RemoveAllListeners();
		HS_Close.onClick.AddListener(delegate () {
			HS_Obj.SetActive(false);

			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{

				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("ShowAD_OnClink");
				}
			}
		});

	}

	/// <summary>
	/// Any value of num hides HS_Obj.
	/// </summary>
	public void HS_CallBack(string num)
	{
		if (num == "0")
		{
			HS_Obj.SetActive(false);
		}
		else
		{
			HS_Obj.SetActive(false);
		}
	}

	public void Exit_HS()
	{
		Panel_Start.SetActive(true);
		Panel_HS.SetActive(false);
		returnButton.Instance.ImInMainMenu();
		// Returning from high scores to the start panel calls "ShowAD_OnClink".
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("ShowAD_OnClink");
			}
		}
	}

	/// Random UI and Level
	public void Open_Random()
	{
		// The random panel opens from the second level page, and Exit_Random returns there. Both
		// calls reach "ShowAD_OnClink".
		Panel_ChooseLevel2.SetActive(false);
		Panel_Random.SetActive(true);
		returnButton.Instance.ImInRandom();
		//强制播放广告
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{

			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("ShowAD_OnClink");
			}
		}
	}
	public void Exit_Random()
	{
		Panel_ChooseLevel2.SetActive(true);
		Panel_Random.SetActive(false);
		returnButton.Instance.ImInChooseLevel();
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("ShowAD_OnClink");
			}
		}
	}
	/// 
	// ---------------------------Start BMR UI
	public void Open_BMR()
	{
		// BMR, BCR and 3DM3 are info panels that swap with a level page and open a store link.
		// They make no Java calls and load no level.
		Panel_ChooseLevel2.SetActive(false);
		Panel_BMR.SetActive(true);
		returnButton.Instance.ImInBMR();
	}
	public void Exit_BMR()
	{
		Panel_ChooseLevel2.SetActive(true);
		Panel_BMR.SetActive(false);
		returnButton.Instance.ImInChooseLevel();
	}
	//Open the game's store page
	public void Open_BMR_URL()
	{
		Application.OpenURL("market://details?id=com.lorrorix.BlockyMotoRacing");
	}
	// --------------------------- End BMR UI

	// ---------------------------Strat BCR UI
	public void Open_BCR()
	{
		Panel_ChooseLevel2.SetActive(false);
		Panel_BCR.SetActive(true);
		returnButton.Instance.ImInBCR();
	}
	public void Exit_BCR()
	{
		Panel_ChooseLevel2.SetActive(true);
		Panel_BCR.SetActive(false);
		returnButton.Instance.ImInChooseLevel();
	}
	//Open the game's store page
	public void Open_BCR_URL()
	{
		Application.OpenURL("market://details?id=com.lorrorix.BlockyCarRacer");
	}
	// --------------------------- End BCR UI

	// ---------------------------Start 3DM3 UI
	public void Open_3DM3()
	{
		Panel_ChooseLevel1.SetActive(false);
		Panel_3DM3.SetActive(true);
		returnButton.Instance.ImInM3();
	}
	public void Exit_3DM3()
	{
		Panel_ChooseLevel1.SetActive(true);
		Panel_3DM3.SetActive(false);
		returnButton.Instance.ImInChooseLevel();
	}
	//Open the game's store page
	public void Open_3DM3_URL()
	{
		Application.OpenURL("market://details?id=com.lorrorix.Maze3");
	}
	// --------------------------- End 3DM3 UI

	// ---------------------------Start Birthday UI
	public void Open_Birthday()
	{
		// Sets the birthday flag and asks for scene 6. If no control mode is saved, Load_ID_Level
		// shows the controls panel, and the two lines below then re-show level page one behind it.
		levelbirthday = true;
		Load_ID_Level(6);
		Panel_ChooseLevel1.SetActive(true);
		Panel_Birthday.SetActive(false);
		returnButton.Instance.ImInBirthday();
	}
	public void Exit_Birthday()
	{
		Panel_ChooseLevel1.SetActive(true);
		Panel_Birthday.SetActive(false);
		returnButton.Instance.ImInChooseLevel();
	}
	public void Open_FB_URL()
	{
		// Same path as Level6_button: flag the birthday level and request scene 6.
		levelbirthday = true;
		Load_ID_Level(6);
	}
	public void JieSuo_Birth_CallBack(string name)
	{
		// Only "0" loads scene 6. Any other value does nothing.
		if (name == "0")
		{
			levelbirthday = true;
			Load_ID_Level(6);
		}
	}
	// --------------------------- End Birthday UI


	// ---------------------------Start Mazecraft UI
	public void Open_Mazecraft()
	{
		Panel_ChooseLevel1.SetActive(false);
		Panel_Mazecraft.SetActive(true);
		returnButton.Instance.ImInMazecraft();
	}

	public void Exit_Mazecraft()
	{
		Panel_ChooseLevel1.SetActive(true);
		Panel_Mazecraft.SetActive(false);
		returnButton.Instance.ImInChooseLevel();
		//强制播放广告
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{

			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("ShowAD_OnClink");
			}
		}
	}

	public void Open_Mazecraft_VideoAd()
	{
		// Unlike the other panels, this does no UI work here; it just calls the Java method
		// "GiftMazecraft_JieSuo_OnClick".
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("GiftMazecraft_JieSuo_OnClick");
			}
		}
	}
	public void JieSuo_Mazecraft_CallBack(string name)
	{
		// Only "0" flags Mazecraft and requests scene 7. Any other string leaves the player where
		// they are.
		if (name == "0")
		{
			levelmazecraft = true;
			Load_ID_Level(7);
		}
	}
	// --------------------------- End Mazecraft UI

	// ---------------------------Controls Joystick or Swipe Toggle
	public void Controls_Joystick()
	{
		// Each setter deletes the other key, so at most one of the two keys exists. Controls_Setup
		// and the loaders treat either key as a finished choice.
		PlayerPrefs.SetString("Controls_Joystick", "cojo");
		PlayerPrefs.DeleteKey("Controls_Swipe");
	}

	public void Controls_Swipe()
	{
		PlayerPrefs.SetString("Controls_Swipe", "cosw");
		PlayerPrefs.DeleteKey("Controls_Joystick");
	}

	public void Open_Controls()
	{
		// Opens over whatever panel is showing. The loaders use it when no control mode has been
		// saved yet.
		Panel_Controls.SetActive(true);
	}

	public void Exit_Controls()
	{
		Panel_Controls.SetActive(false);
		//强制播放广告
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{

			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("ShowAD_OnClink");
			}
		}
	}

	public void Open_Controls_Menu()
	{
		Panel_Start.SetActive(false);
		Panel_Controls_Menu.SetActive(true);
		returnButton.Instance.ImInControls();
		// The controls menu wires its pair like the others: Open_ControlsBtn calls
		// "Open_Controls_OnClink", and close hides Open_ControlsObj and calls "ShowAD_OnClink".
		Open_ControlsBtn.onClick.RemoveAllListeners();
		Open_ControlsBtn.onClick.AddListener(delegate () {
			print("Open_ControlsBtn======");
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("Open_Controls_OnClink");
				}
			}
		});
		Open_ControlsClose.onClick.RemoveAllListeners();
		Open_ControlsClose.onClick.AddListener(delegate () {
			Open_ControlsObj.SetActive(false);

			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{

				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					jo.Call("ShowAD_OnClink");
				}
			}
		});

	}
	/// <summary>
	/// Any value of num hides Open_ControlsObj.
	/// </summary>
	public void Open_Controls_CallBack(string num)
	{
		if (num == "0")
		{
			Open_ControlsObj.SetActive(false);
		}
		else
		{
			Open_ControlsObj.SetActive(false);
		}
	}
	public void Exit_Controls_Menu()
	{
		Panel_Start.SetActive(true);
		Panel_Controls_Menu.SetActive(false);
		returnButton.Instance.ImInMainMenu();

		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{

			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("ShowAD_OnClink");
			}
		}
	}

	public void Chceck_Controls_Setup()
	{
		// The chosen mode's image gets the first colour and the other image gets the second. If
		// neither key exists, both colours are left unchanged.
		if (PlayerPrefs.HasKey("Controls_Joystick"))
		{
			//Joystick orange color
			ControlsJoystick.color = new Color(0.16f, 1f, 0.79f, 1f);
			//Swipe natural color
			ControlsSwipe.color = new Color(0.6f, 0.16f, 1f, 1f);
		}
		else if (PlayerPrefs.HasKey("Controls_Swipe"))
		{
			//Swipe orange color
			ControlsSwipe.color = new Color(0.16f, 1f, 0.79f, 1f);
			//Joystick natural color
			ControlsJoystick.color = new Color(0.6f, 0.16f, 1f, 1f);
		}
	}

	// **** Level Loading ****

	//-------------------------List High Scores
	private void HS_Results()
	{
		// PlayerPrefs.GetString returns an empty string for a missing key, so a level never
		// finished shows its label prefix with nothing after it.
		string hScoreString0 = PlayerPrefs.GetString("0HScoreStringHedge");
		string hScoreString1 = PlayerPrefs.GetString("0HScoreString");
		string hScoreString2 = PlayerPrefs.GetString("0HScoreStringRainy");
		string hScoreString3 = PlayerPrefs.GetString("0HScoreStringCircle");
		string hScoreString4 = PlayerPrefs.GetString("0HScoreStringVolcano");
		string hScoreString5 = PlayerPrefs.GetString("0HScoreStringBirthday");
		string hScoreString6 = PlayerPrefs.GetString("0HScoreStringMinecraft");

		string hScoreString0V2 = PlayerPrefs.GetString("0HScoreString0V2");
		string hScoreString1V2 = PlayerPrefs.GetString("0HScoreString1V2");
		string hScoreString2V2 = PlayerPrefs.GetString("0HScoreString2V2");
		string hScoreString3V2 = PlayerPrefs.GetString("0HScoreString3V2");
		string hScoreString4V2 = PlayerPrefs.GetString("0HScoreString4V2");



		// The first block of reads goes to HighScoreLevel1Text through HighScoreLevel5Text and the
		// two named-level texts. The "V2" reads go to the second-page channel texts in the same
		// order.
		HighScoreLevel1Text.text = "关卡 1 ... " + hScoreString0;
		HighScoreLevel2Text.text = "关卡 2 ... " + hScoreString1;
		HighScoreLevel3Text.text = "关卡 3 ... " + hScoreString2;
		HighScoreLevel4Text.text = "关卡 4 ... " + hScoreString3;
		HighScoreLevel5Text.text = "关卡 5 ... " + hScoreString4;
		// Each text gets the string read from the key on the matching line above.
		lminecraft_s01.text = "生日关卡... " + hScoreString5;
		lbirthday_s01.text = "终极逃生 ... " + hScoreString6;

		HighScoreChannel1Text.text = "1. 蓝色通道 ... " + hScoreString0V2;
		HighScoreChannel2Text.text = "2. 金色大道 ... " + hScoreString1V2;
		HighScoreChannel3Text.text = "3. 玻璃隧道 ... " + hScoreString2V2;
		HighScoreChannel4Text.text = "4. 科学之路 ... " + hScoreString3V2;
		HighScoreChannel5Text.text = "5. 科莫斯逃亡 ... " + hScoreString4V2;
	}



	/// <summary>
	///  Load and start the next level after player finishes the level
	/// </summary>
	/// <param name="levelID">Level I.</param>
	/// 
	public void Load_Level_After_VideoAd(int levelID)
	{
		//If player has no controls setup, player will setup controls first then start the level. Otherwise game will directly start selected level.
		//游戏中场景会被动态加载
		if (PlayerPrefs.HasKey("Controls_Joystick") || PlayerPrefs.HasKey("Controls_Swipe"))
		{
			// With a control mode saved, the level loads after LoadALevel's half-second wait.
			StartCoroutine(LoadALevel(levelID));
		}
		else
		{
			// With no mode saved, the Mazecraft flag is set before the controls panel opens. A
			// later Choose_Level still checks levels 1 to 5 first: if level2 was set earlier, it
			// loads scene 2, not 7.
			levelmazecraft = true;
			Open_Controls();
			Panel_Random.SetActive(false);
			Panel_ChooseLevel1.SetActive(false);
			Panel_ChooseLevel2.SetActive(false);
			Panel_Mazecraft.SetActive(false);
		}
	}

	/// <summary>
	/// //游戏失败会调用
	/// </summary>
	public void Load_Level_Fail_VideoAd(int levelID)
	{
		//If player has no controls setup, player will setup controls first then start the level. Otherwise game will directly start selected level.
		//游戏中场景会被动态加载
		if (PlayerPrefs.HasKey("Controls_Joystick") || PlayerPrefs.HasKey("Controls_Swipe"))
		{
			// Same logic as Load_Level_After_VideoAd. When no control mode is saved, it also flags
			// Mazecraft and shows the controls panel.
			StartCoroutine(LoadALevel(levelID));
		}
		else
		{
			levelmazecraft = true;
			Open_Controls();
			Panel_Random.SetActive(false);
			Panel_ChooseLevel1.SetActive(false);
			Panel_ChooseLevel2.SetActive(false);
			Panel_Mazecraft.SetActive(false);
		}
	}
	/// <summary>
	/// //Pause界面
	/// </summary>
	public void Load_ID_NextLevel()
	{
		// As in Menu_Button: the pause panel leaves time frozen, and LoadALevel waits on scaled time.
		Time.timeScale = 1;
		// Build indices give the next level. From level 3 (index 3), this loads index 4 and stores
		// 3 in levelid.
		StartCoroutine(LoadALevel(currentLevelID + 1));
		// Although the coroutine has already started, it waits half a second, so levelid and its
		// saved copy are written before the new scene loads.
		levelid = currentLevelID;
		PlayerPrefs.SetInt("levelid", levelid);
		VIPbuy.Instance.DestroyDuplicate();
	}
	public void ShowVideoAD_CallBack(string num)
	{
		// Only "0" moves on to the next build index. Unlike Load_ID_NextLevel, timeScale and
		// levelid are not touched here.
		if (num == "0")
		{
			StartCoroutine(LoadALevel(currentLevelID + 1));
		}
	}
	//同样的游戏只是调用的广告不同
	public void Load_ID_SameLevel()
	{
		// Reloads the current scene by its own index. The Java call below runs at once, while the
		// load is still waiting.
		StartCoroutine(LoadALevel(currentLevelID));
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{

			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				jo.Call("ShowAD_OnClink");
			}
		}
	}

	// First entry to Level

	public void Load_ID_Level(int levelID)
	{
		//If player has no controls setup, player will setup controls first then start the level. Otherwise game will directly start selected level.
		if (PlayerPrefs.HasKey("Controls_Joystick") || PlayerPrefs.HasKey("Controls_Swipe"))
		{
			// LoadALevel does the actual load. Scene 6 is birthday, 7 Mazecraft, 8 to 12 the
			// second page and 13 random.
			StartCoroutine(LoadALevel(levelID));
		}
		else
		{
			// Nothing loads in this branch. The player picks a mode in the controls panel, and the
			// level must then be requested again, for example through Choose_Level using the
			// stored flags.
			Open_Controls();
			Panel_Random.SetActive(false);
			Panel_ChooseLevel1.SetActive(false);
			Panel_ChooseLevel2.SetActive(false);
		}


	}
	/// <summary>
	/// LoadLevel
	/// </summary>
	/// 游戏场景被动态加载展示出来
	public IEnumerator LoadALevel(int index)
	{
		//给个0.5s的时间去做动画去播放，我们再loadingScence
		yield return new WaitForSeconds(0.5f);
		// The load starts only after a half-second wait in scaled time, so it stalls while
		// timeScale is 0. The operation is kept in async.
		async = SceneManager.LoadSceneAsync(index);
		// The loading screen is turned on after the load has been requested, so it stays up until
		// the new scene replaces this one.
		LoadingScreen.SetActive(true);
	}

	//游戏关卡的数据初始化
	//First page clickers
	public void Choose_Level()
	{
		// The flags are tested in a fixed order and only the first true one loads. Level 1 to 5
		// flags beat Mazecraft, birthday, the second page and random.
		if (level1)
		{
			//加载进去这个关卡
			Load_ID_Level(1);
		}
		else if (level2)
		{
			Load_ID_Level(2);
		}
		else if (level3)
		{
			Load_ID_Level(3);
		}
		else if (level4)
		{
			Load_ID_Level(4);
		}
		else if (level5)
		{
			Load_ID_Level(5);
		}
		else if (levelmazecraft)
		{
			// Mazecraft goes through Load_Level_After_VideoAd rather than Load_ID_Level. With no
			// control mode saved, that path also re-flags Mazecraft and hides the Mazecraft panel.
			Load_Level_After_VideoAd(7);
		}
		else if (levelbirthday)
		{
			Load_ID_Level(6);
		}
		else if (level1_2)
		{
			Load_ID_Level(8);
		}
		else if (level2_2)
		{
			Load_ID_Level(9);
		}
		else if (level3_2)
		{
			Load_ID_Level(10);
		}
		else if (level4_2)
		{
			Load_ID_Level(11);
		}
		else if (level5_2)
		{
			Load_ID_Level(12);
		}
		else if (levelrandom)
		{
			Load_ID_Level(13);
		}
	}
	/// <summary>
	/// Both level pages call this before they are shown.
	/// </summary>
	public void LevelUnlockLogic()
	{
	}



	//这个是main 游戏
	/// 
	public void Level1_button()
	{
		// Each level button sets its flag before loading. If the load is held back for the
		// controls panel, Choose_Level can later find the choice through the flag.
		level1 = true;
		Load_ID_Level(1);
	}
	public void Level2_button()
	{
		Debug.Log("锁解锁了！");

		level2 = true;
		Load_ID_Level(2);
	}
	public void Level3_button()
	{
		level3 = true;
		Load_ID_Level(3);
	}
	public void Level4_button()
	{
		level4 = true;
		Load_ID_Level(4);
	}
	public void Level5_button()
	{
		level5 = true;
		Load_ID_Level(5);
	}
	public void Level6_button()
	{

		// Matches Open_Birthday and Open_FB_URL, without the panel changes.
		levelbirthday = true;
		Load_ID_Level(6);
	}
	public void Level7_button()
	{

		// Loads scene 7 straight away through Load_ID_Level, with no call to the Java side.
		levelmazecraft = true;
		Load_ID_Level(7);
	}



	public void Level1_2_button()
	{
		level1_2 = true;
		Load_ID_Level(8);
	}
	public void Level2_2_button()
	{
		level2_2 = true;
		Load_ID_Level(9);
	}
	public void Level3_2_button()
	{
		level3_2 = true;
		Load_ID_Level(10);
	}
	public void Level4_2_button()
	{
		level4_2 = true;
		Load_ID_Level(11);
	}
	public void Level5_2_button()
	{
		level5_2 = true;
		Load_ID_Level(12);
	}
	public void Level_random_button()
	{
		// Random uses scene 13, the index that Controls_Setup treats specially for the camera and
		// jump buttons.
		levelrandom = true;
		Load_ID_Level(13);
	}
}
