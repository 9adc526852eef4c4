/*
 * Checks what the menu does when a level is picked and what each level scene sets up as it starts,
 * driving the game through the Game helpers. Whether Boot stores a controls key decides the path:
 * with one, a level button loads its scene; without one, the button first opens the controls panel
 * and the choice made there comes before the load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelStartTests : Game
{
	[Fact]
	public void SceneStartResetsTimeAppliesMuteAndJoystick()
	{
		// Joystick and mute are stored before the level loads, and volume is forced to 1, so a
		// volume of 0 afterwards can only come from the level's start reading the Mute key.
		Boot("Controls_Joystick");
		PlayerPrefs.SetString("Mute", "Muting");
		AudioListener.volume = 1;
		Do("Level1_button");
		GUIController gui = Get<GUIController>();
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Shown("UltimateJoystick_Obj") && Shown("Jump_Joy") && !Shown("Jump_Swipe"));
		Assert.True(gui._UltimateController.enabled && gui._SmoothFollowM3.enabled);
		Assert.False(gui._SwipeManager.enabled || gui._SmoothFollowWithCameraBumper.enabled);
		// Pause stops time. Loading the menu directly, not through Menu_Button, shows that the
		// menu's own start puts timeScale back to 1.
		Do("Pause_Button");
		SceneManager.LoadScene(0);
		StandIn.RunFor(1);
		Assert.Equal("menu", Scene);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ControlsSetupBySwipeNoneAndTheRandomScene()
	{
		Boot("Controls_Swipe");
		Do("Level2_button");
		GUIController gui = Get<GUIController>();
		Assert.True(!Shown("UltimateJoystick_Obj") && !Shown("Jump_Joy") && Shown("Jump_Swipe"));
		Assert.True(gui._SwipeManager.enabled && gui._SmoothFollowWithCameraBumper.enabled);
		Assert.False(gui._UltimateController.enabled || gui._animationsMaze.enabled || gui._SmoothFollowM3.enabled);

		// No scheme stored: a level loaded all the same gets swipe controls.
		Boot();
		// Build index 4 is a level loaded here without any menu button. With neither controls key
		// stored, it still comes up with the swipe setup.
		SceneManager.LoadScene(4);
		StandIn.RunFor(1);
		Assert.True(Shown("Jump_Swipe") && Get<GUIController>()._SwipeManager.enabled);

		Boot("Controls_Joystick");
		// The random level shows the joystick but neither jump button, unlike the numbered levels.
		Do("Level_random_button");
		Assert.Equal("level_random", Scene);
		Assert.True(Shown("UltimateJoystick_Obj") && !Shown("Jump_Joy") && !Shown("Jump_Swipe"));
	}

	[Fact]
	public void ChoosingControlsFirstThenTheChosenLevelLoads()
	{
		// With no controls key stored, the level button stays in the menu and opens
		// Panel_Controls. The level chosen is remembered, and Choose_Level then loads it, here
		// level0 at build index 1.
		Boot();
		Do("Level1_button");
		Assert.True(Shown("Panel_Controls") && !Shown("Panel_ChooseLevel1"));
		Assert.Equal("menu", Scene);
		Do("Controls_Swipe");
		Do("Choose_Level");
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		Assert.Equal("level0", Scene);
		Assert.True(Get<GUIController>()._SwipeManager.enabled);
	}

	[Fact]
	public void RandomLevelLoadsAfterControlsAreChosen()
	{
		Boot();
		Do("Level_random_button");
		Assert.True(Shown("Panel_Controls"));
		Do("Controls_Joystick");
		Do("Choose_Level");
		Assert.Equal("level_random", Scene);
	}

	[Fact]
	public void EachLevelButtonLoadsItsSceneAfterHalfASecond()
	{
		Boot("Controls_Swipe");
		// Program.Run is used instead of Do so that time can be stepped in parts. At 0.45 s the
		// menu is still active and by 0.55 s the level is loaded, so the load waits about half a
		// second.
		Program.Run(new[] { "Level3_button" });
		StandIn.RunFor(0.45f);
		Assert.Equal("menu", Scene);
		StandIn.RunFor(0.1f);
		Assert.Equal("level_0_5_rainy", Scene);
		string[][] buttons =
		{
			new[] { "Level2_button", "level1" }, new[] { "Level4_button", "level2_circle" }, new[] { "Level5_button", "level3" },
			new[] { "Open_Birthday", "level_birthday" }, new[] { "Level7_button", "level_minecraft" },
			new[] { "Level1_2_button", "level0_v2" }, new[] { "Level2_2_button", "level1_v2" }, new[] { "Level3_2_button", "level2_v2" },
			new[] { "Level4_2_button", "level3_v2" }, new[] { "Level5_2_button", "level4_v2" }
		};
		// Each pair starts again from Boot, so every button is pressed in a fresh menu. Do's full
		// second is longer than the load delay.
		foreach (string[] button in buttons)
		{
			Boot("Controls_Swipe");
			Do(button[0]);
			Assert.Equal(button[1], Scene);
		}
	}

	[Fact]
	public void MazecraftLoadsOnlyWhenTheActivityUnlocksIt()
	{
		Boot("Controls_Swipe");
		Do("Open_Mazecraft");
		Assert.True(Shown("Panel_Mazecraft"));
		// The video ad only asks the activity; the callback decides the outcome. With "1" the game
		// stays in the menu, and with "0" it loads level_minecraft.
		Do("Open_Mazecraft_VideoAd");
		Assert.Equal("GiftMazecraft_JieSuo_OnClick()", LastCall);
		Get<GUIController>().JieSuo_Mazecraft_CallBack("1");
		StandIn.RunFor(1);
		Assert.Equal("menu", Scene);
		Get<GUIController>().JieSuo_Mazecraft_CallBack("0");
		StandIn.RunFor(1);
		Assert.Equal("level_minecraft", Scene);
	}
}
