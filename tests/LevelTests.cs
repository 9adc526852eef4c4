/*
 * Plays levels through their in-game commands and checks pause, loading from one level to the
 * next, the level timer and its limits, best-time storage in EndTimer2.AddScore, and move and look
 * input. Time moves only through StandIn.RunFor and Frame, so each elapsed time below includes the
 * whole second that every Do adds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests : Game
{
	/// <summary>
	/// Storing Controls_Swipe first makes the level button load at once instead of opening the
	/// controls panel.
	/// </summary>
	private static void Play(string button)
	{
		Boot("Controls_Swipe");
		Do(button);
	}

	[Fact]
	public void PauseFreezesTimeUntilUnpausedOrBackToMenu()
	{
		Play("Level1_button");
		Do("Pause_Button");
		Assert.True(Shown("Panel_Pause") && !Shown("OnScreen_GUI"));
		// Time.time must not move while paused, even across Do's second of frames and the
		// pause_giftBtn request.
		float frozen = Time.time;
		Do("pause_giftBtn");
		Assert.Equal("Pause()", LastCall);
		Assert.Equal(frozen, Time.time);
		Do("UnPause_Button");
		Assert.True(!Shown("Panel_Pause") && Shown("OnScreen_GUI"));
		Assert.True(Time.time > frozen);
		Do("Pause_Button");
		Do("pause_giftBtn");
		// The gift button asks the activity again on each pause, so the count is 2.
		Assert.Equal(2, Calls("Pause()"));
		Do("Menu_Button");
		Assert.Equal("menu", Scene);
		Assert.Equal("Menu()", LastCall);
	}

	[Fact]
	public void AfterALevelSameNextAndVideoAdLoads()
	{
		Play("Level2_button");
		GUIController first = Get<GUIController>();
		Do("Load_ID_SameLevel");
		Assert.Equal("level1", Scene);
		// The reload builds a new scene whose GUIController is a different object.
		Assert.NotEqual(first, Get<GUIController>());
		Assert.Equal("ShowAD_OnClink()", LastCall);
		// The "0" callback loads the level after level1 in build order, which is level_0_5_rainy.
		Get<GUIController>().ShowVideoAD_CallBack("0");
		StandIn.RunFor(1);
		Assert.Equal("level_0_5_rainy", Scene);
		// The argument is a build index; 7 is level_minecraft.
		Do("Load_Level_After_VideoAd 7");
		Assert.Equal("level_minecraft", Scene);
		// From index 7 the next level is level0_v2 at index 8, and levelid is stored as 7, one
		// less than the index. The next step, taken while paused, gives index 9 and levelid 8.
		Do("Load_ID_NextLevel");
		Assert.Equal(7, PlayerPrefs.GetInt("levelid"));
		Assert.Equal("level0_v2", Scene);
		Do("Pause_Button");
		Do("Load_ID_NextLevel");
		Assert.Equal("level1_v2", Scene);
		Assert.Equal(8, PlayerPrefs.GetInt("levelid"));
	}

	[Fact]
	public void TimerCountsUpFromTheStartTrigger()
	{
		Play("Level1_button");
		// Time before the start trigger is not counted.
		StandIn.RunFor(3);
		Assert.Equal("0:00:00", Text("TimerTextUI"));
		Program.Run(new[] { "timer.OnTriggerEnter" });
		// 65.5 s reads 0:01:05, in whole seconds formatted as hours:minutes:seconds.
		StandIn.RunFor(65.5f);
		Assert.Equal("0:01:05", Text("TimerTextUI"));

		Play("Level_random_button");
		StandIn.RunFor(1);
		// The random level starts its timer without the trigger.
		Assert.True(Get<timer>().timerStart);
	}

	[Fact]
	public void TimerStopsAt100SecondsUnlessTimeWasBought()
	{
		Play("Level1_button");
		Do("timer.OnTriggerEnter");
		// The trigger's Do adds 1 s. At 99 s the limit object fff is still hidden; at 101 s it
		// shows and time stops.
		StandIn.RunFor(98);
		Assert.False(Shown("fff"));
		StandIn.RunFor(2);
		Assert.True(Shown("fff"));
		Assert.Equal(0, Time.timeScale);

		Play("Level1_button");
		// ShipinTimeCallBack before the run lifts the limit, so at 102 s time is still running.
		VIPbuy.Instance.ShipinTimeCallBack();
		Do("timer.OnTriggerEnter");
		StandIn.RunFor(101);
		Assert.False(Shown("fff"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void VolcanoCountsDownTenMinutesAndErupts()
	{
		Play("Level5_button");
		VIPbuy.Instance.ShipinTimeCallBack();
		// This scene counts down from ten minutes. After 61 s (Do's second plus 60), 600 − 61 =
		// 539 s reads 0:08:59.
		Do("timer.OnTriggerEnter");
		StandIn.RunFor(60);
		Assert.Equal("0:08:59", Text("TimerTextUI"));
		// At 591 s the volcano has not erupted; by 601 s it has, and the count reads zero.
		StandIn.RunFor(530);
		Assert.False(Get<timer>().eruption);
		StandIn.RunFor(10);
		Assert.True(Get<timer>().eruption);
		Assert.Equal("0:00:00", Get<timer>().textTime);
	}

	[Fact]
	public void FinishKeepsTheBestTimeAndFlagsARecord()
	{
		Play("Level1_button");
		Do("timer.OnTriggerEnter");
		StandIn.RunFor(5);
		Do("EndTimer2.OnTriggerEnter");
		// On the first finish nothing is stored yet, so the best label has no time and no record
		// is shown. Finishing also asks the activity for GameOverVideo().
		Assert.True(Shown("EndLevel_Panel") && !Shown("OnScreengui_Panel") && !Shown("record_time_UI"));
		Assert.Equal("GameOverVideo()", LastCall);
		Assert.Equal("消耗时间: 0:00:05", Text("your_time_UI"));
		Assert.Equal("最短时间: ", Text("best_time_UI"));

		Do("Load_ID_SameLevel");
		Do("timer.OnTriggerEnter");
		StandIn.RunFor(2);
		Do("EndTimer2.OnTriggerEnter");
		// The faster second run flags a record. best_time_UI still shows the earlier 0:00:05,
		// while the store now holds 0:00:02.
		Assert.True(Shown("record_time_UI"));
		Assert.Equal("最短时间: 0:00:05", Text("best_time_UI"));
		Assert.Equal("0:00:02", PlayerPrefs.GetString("0HScoreStringHedge"));
	}

	[Fact]
	public void RandomRunAddsToTheTotalTime()
	{
		Play("Level_random_button");
		StandIn.RunFor(60.25f);
		// Random runs end through EndLevelForRandom rather than the trigger.
		Do("EndTimer2.EndLevelForRandom");
		Assert.Equal("0:01:00", Text("text_timer_random"));
		VIPbuy.Instance.ShipinTimeCallBack();
		Do("Load_ID_SameLevel");
		StandIn.RunFor(125);
		Do("EndTimer2.EndLevelForRandom");
		// The whole-run text adds this run to the earlier one. Ending also disables the timer and
		// hides StopFootsteps.
		Assert.Equal("0:03:05", Text("text_timer_random_whole"));
		Assert.False(Get<timer>().enabled || Shown("StopFootsteps"));
	}

	[Fact]
	public void AddScoreKeepsTheLowestTimePerScene()
	{
		Play("Level1_button");
		EndTimer2 end = Get<EndTimer2>();
		// The first score, 80, is stored under the float key but is not a record. 60 beats it,
		// becomes the stored best and flags a record, while newScoreHMS keeps the old best,
		// 0:01:20.
		end.AddScore(80, "0:01:20");
		Assert.False(end.newRecord);
		Assert.Equal(80, PlayerPrefs.GetFloat("0HScoreHedge"));
		end.AddScore(60, "0:01:00");
		Assert.True(end.newRecord);
		Assert.Equal("0:01:00", PlayerPrefs.GetString("0HScoreStringHedge"));
		Assert.Equal("0:01:20", end.newScoreHMS);
		// An equal or higher time neither flags a record nor replaces the best.
		foreach (float time in new float[] { 60, 70 })
		{
			end.newRecord = false;
			end.AddScore(time, "later");
			Assert.False(end.newRecord);
			Assert.Equal("0:01:00", PlayerPrefs.GetString("0HScoreStringHedge"));
		}

		// Each scene stores under the key the high-score screen reads for it; an unlisted one stores nothing.
		string[] keys = { "Hedge", "", "Rainy", "Circle", "Volcano", "Birthday", "Minecraft", "0V2", "1V2", "2V2", "3V2", "4V2" };
		for (int i = 0; i < keys.Length; i++)
		{
			// BuildList[i + 1] skips the menu at index 0. The key for the second level is the bare
			// prefix.
			end.LevelName = Scenes.BuildList[i + 1];
			end.AddScore(1, "best " + i);
			Assert.Equal("best " + i, PlayerPrefs.GetString("0HScoreString" + keys[i]));
		}
		// level_random has no key, so nothing is stored and newRecord is left as it was.
		end.LevelName = "level_random";
		end.newRecord = true;
		end.AddScore(0, "none");
		Assert.True(end.newRecord);
		Assert.False(PlayerPrefs.HasKey("0HScore0HScore") || PlayerPrefs.GetString("0HScoreString") == "none");
	}

	[Fact]
	public void InputMovesTheMotorAndTurnsTheView()
	{
		// The world is reset and holds only the motor and the input controller, with no scene
		// loaded.
		StandIn.Reset();
		GameObject player = new GameObject("Player");
		CharacterMotor motor = player.AddComponent<CharacterMotor>();
		player.AddComponent<FPSInputController>();
		player.transform.localEulerAngles = new Vector3(0, 90, 0);
		StandIn.SetAxis("Horizontal", 0.5f);
		StandIn.SetAxis("Jump", 1);
		StandIn.Frame();
		// Horizontal input of 0.5, with the body turned 90° about y, comes out along −z with
		// length 0.25.
		Assert.True(motor.inputMoveDirection == new Vector3(0, 0, -0.25f));
		Assert.True(motor.inputJump);

		Play("Level1_button");
		Transform view = Get<MouseLook>().transform;
		StandIn.SetAxis("Mouse X", 2);
		StandIn.Frame();
		StandIn.SetAxis("Mouse X", 0);
		// One frame of Mouse X at 2 turns the view 30° in yaw.
		Assert.Equal(30f, view.localEulerAngles.y, 3);
		// The command sets the axis before Do's second of frames. Euler angles wrap into 0–360, so
		// a pitch of 300 is 60° the other way.
		Do("axis Mouse Y 1");
		Assert.Equal(300f, view.localEulerAngles.x, 3);
	}
}
