/*
 * Drives the main menu's panels and buttons: mute, credits, exit, the level pages, the rate and
 * cross-promo panels, high scores, the controls choice and the back key. Panels are checked by
 * which objects are active. Buttons that call the activity are checked through
 * StandIn.ActivityCalls, by way of LastCall and Calls.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	[Fact]
	public void MuteIsRememberedIntoTheNextScene()
	{
		Boot("Controls_Swipe");
		Do("Mute_Sound");
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Shown("Button_Mute"));
		Assert.False(Shown("Button_UnMute"));
		// Volume is set back to 1 by hand, so a 0 in the level must come from the stored mute.
		AudioListener.volume = 1;
		Do("Level1_button");
		Assert.Equal("level0", Scene);
		Assert.Equal(0, AudioListener.volume);
		// Back in the menu, the stored mute shows Button_Mute again.
		Do("Menu_Button");
		Assert.True(Shown("Button_Mute"));
		Do("UnMute_Sound");
		Assert.Equal(1, AudioListener.volume);
		// Unmuting deletes the Mute key rather than storing another value.
		Assert.False(PlayerPrefs.HasKey("Mute"));
		Assert.True(Shown("Button_UnMute"));
	}

	[Fact]
	public void CreditsExitPanelAndQuit()
	{
		Boot();
		Do("Open_Credits");
		Assert.True(Shown("Panel_Credits") && Shown("Panel_CreditsImage") && !Shown("Panel_Start"));
		Do("Exit_Credits");
		Assert.True(!Shown("Panel_Credits") && Shown("Panel_Start"));
		Do("Open_ExitPanel");
		Assert.True(Shown("Panel_Exit") && !Shown("Panel_Start"));
		Do("Exit_ExitPanel");
		Assert.True(!Shown("Panel_Exit") && Shown("Panel_Start"));
		Do("Exit_Game");
		// Exit_Game only requests quitting, which the test reads from the request flag.
		Assert.True(StandIn.QuitRequested);
	}

	[Fact]
	public void LevelPagesAndTheirOffers()
	{
		Boot();
		Do("Open_ChooseLevel1");
		Assert.True(Shown("Panel_ChooseLevel1") && !Shown("Panel_Start"));
		Do("Level_giftBtn");
		Assert.Equal("Gift_Level_OnClick()", LastCall);
		// GiftLevel_CallBack("1") hides the level gift object.
		Get<GUIController>().GiftLevel_CallBack("1");
		Assert.False(Shown("LevelGift_Obj"));
		Do("Arrow_Right");
		Assert.True(Shown("Panel_ChooseLevel2") && !Shown("Panel_ChooseLevel1"));
		// Closing the right arrow asks for an ad and hides Arrow_RightObj.
		Do("Arrow_Right_close");
		Assert.Equal("ShowAD_OnClink()", LastCall);
		Assert.False(Shown("Arrow_RightObj"));
		Do("Arrow_Left");
		Assert.True(Shown("Panel_ChooseLevel1") && !Shown("Panel_ChooseLevel2"));
		Do("Exit_ChooseLevels");
		Assert.True(Shown("Panel_Start") && !Shown("Panel_ChooseLevel1"));
		Do("Exit_Btn");
		Assert.Equal("ExitChooseLevels_OnClick()", LastCall);

		// Opened again, each offer button still asks once a tap.
		Do("Open_ChooseLevel1");
		// In this second pass each gift tap asks again, making 2 in all. Arrow_Right_OnClick and
		// Arrow_Left_OnClick come only from the _Btn buttons, once each.
		Do("Level_giftBtn");
		Do("Arrow_Right");
		Do("Arrow_Right_Btn");
		Do("Arrow_Left");
		Do("Arrow_Left_Btn");
		Do("Exit_ChooseLevels");
		Do("Exit_Btn");
		Assert.Equal(2, Calls("Gift_Level_OnClick()"));
		Assert.Equal(1, Calls("Arrow_Right_OnClick()"));
		Assert.Equal(1, Calls("Arrow_Left_OnClick()"));
		Assert.Equal(2, Calls("ExitChooseLevels_OnClick()"));
	}

	[Fact]
	public void RatePanelAndCrossPromoPanels()
	{
		Boot();
		Do("Open_Rate");
		Assert.True(Shown("Panel_Rate") && !Shown("Panel_Start"));
		// Opening the rate panel also asks for an ad.
		Assert.Equal("ShowAD_OnClink()", LastCall);
		Do("Open_Rate_URL");
		Do("Exit_Rate");
		Assert.True(!Shown("Panel_Rate") && Shown("Panel_Start") && !Shown("Wowo"));
		foreach (string[] panel in new[] { new[] { "BMR", "Panel_ChooseLevel2" }, new[] { "BCR", "Panel_ChooseLevel2" }, new[] { "3DM3", "Panel_ChooseLevel1" } })
		{
			// Each promo panel is opened from a level page set active by hand, and closing it must
			// return to that page.
			Obj(panel[1]).SetActive(true);
			Do("Open_" + panel[0]);
			Assert.True(Shown("Panel_" + panel[0]) && !Shown(panel[1]));
			Do("Open_" + panel[0] + "_URL");
			Do("Exit_" + panel[0]);
			Assert.True(!Shown("Panel_" + panel[0]) && Shown(panel[1]));
		}
		// Open_Rate_URL and the three promo URL buttons open four different addresses, all of them
		// store detail links.
		Assert.Equal(4, StandIn.OpenedURLs.Distinct().Count());
		Assert.All(StandIn.OpenedURLs, url => Assert.StartsWith("market://details?id=", url));
	}

	[Fact]
	public void HighScoresShowEachStoredBestWithItsLabel()
	{
		Boot();
		PlayerPrefs.SetString("0HScoreStringHedge", "0:01:05");
		PlayerPrefs.SetString("0HScoreString4V2", "0:02:10");
		// Each stored best is shown after its label; a level with nothing stored shows the label
		// alone.
		Do("Open_HS");
		Assert.True(Shown("Panel_HS") && !Shown("Panel_Start"));
		Assert.Equal("关卡 1 ... 0:01:05", Text("HighScoreLevel1Text"));
		Assert.Equal("关卡 2 ... ", Text("HighScoreLevel2Text"));
		Assert.Equal("5. 科莫斯逃亡 ... 0:02:10", Text("HighScoreChannel5Text"));
		Do("Exit_HS");
		Do("Open_HS");
		Do("HS_Btn");
		// Only pressing HS_Btn asks for HS_OnClink(); opening the panel does not.
		Assert.Equal(1, Calls("HS_OnClink()"));
	}

	[Fact]
	public void ControlsAreExclusiveAndColourTheMenu()
	{
		Boot();
		Do("Open_Controls_Menu");
		Assert.True(Shown("Panel_Controls_Menu") && !Shown("Panel_Start"));
		// The chosen and other colours are given as RGBA floats.
		Color chosen = new Color(0.16f, 1f, 0.79f, 1f), other = new Color(0.6f, 0.16f, 1f, 1f);
		Do("Controls_Joystick");
		// Chceck_Controls_Setup paints the stored scheme's image in the chosen colour and the
		// other scheme's image in the other colour.
		Do("Chceck_Controls_Setup");
		Assert.Equal(chosen, Get<GUIController>().ControlsJoystick.color);
		Assert.Equal(other, Get<GUIController>().ControlsSwipe.color);
		Do("Controls_Swipe");
		// Choosing swipe removes the joystick key, so at most one scheme is stored.
		Assert.False(PlayerPrefs.HasKey("Controls_Joystick"));
		Do("Chceck_Controls_Setup");
		Assert.Equal(chosen, Get<GUIController>().ControlsSwipe.color);
		Assert.Equal(other, Get<GUIController>().ControlsJoystick.color);
		Do("Exit_Controls_Menu");
		Assert.True(Shown("Panel_Start") && !Shown("Panel_Controls_Menu"));
		Do("Open_Controls_Menu");
		Do("Open_ControlsBtn");
		Assert.Equal(1, Calls("Open_Controls_OnClink()"));
	}

	[Fact]
	public void BackKeyGoesBackFromTheShowingScreen()
	{
		Boot();
		Do("Open_HS");
		// Escape backs out of whichever panel is showing: from high scores to the start panel,
		// from start to the exit panel, and from exit back to start.
		Do("key Escape");
		Assert.True(Shown("Panel_Start") && !Shown("Panel_HS"));
		Do("key Escape");
		Assert.True(Shown("Panel_Exit") && !Shown("Panel_Start"));
		Do("key Escape");
		Assert.True(Shown("Panel_Start") && !Shown("Panel_Exit"));
		Do("Open_ChooseLevel1");
		Do("Arrow_Right");
		// Random, opened from the second level page, returns there on Escape, and a further Escape
		// goes back to start.
		Do("Open_Random");
		Do("key Escape");
		Assert.True(Shown("Panel_ChooseLevel2") && !Shown("Panel_Random"));
		Do("key Escape");
		Assert.True(Shown("Panel_Start") && !Shown("Panel_ChooseLevel2"));
	}
}
