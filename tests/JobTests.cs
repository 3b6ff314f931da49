// One test a job of ../shared/JOBS.md, through the scripts as the engine runs them (the example's
// Scene), then the rules that the jobs rest on. The scripts share static state: no parallel runs.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every test and puts the
	/// shared statics and saved ints back to zero or off.
	/// </summary>
	public JobTests()
	{
		PlayerPrefs.DeleteAll();
		GUI.skin = null;
		// ChooseCareer(0, 0) leaves every Career, Career2 and Career3 mode and race at 0.
		Scene.ChooseCareer(0, 0);
		CarChange.selectScreen = false;
		PAUSE.PAUSES = false;
		CarControllerV2.Speed = 0;
		DAMAGE.DAMAGES = 0;
		waterline.SHOW_WATER_LEVEl = 0;
		TAKSIST.MONEY_ADDS = 0;
		PARKOVKA_MODE.PARKOVKA_MODES = 0;
	}

	private static GameObject Race(CARRER_MODE race, int number)
	{
		return (GameObject)typeof(CARRER_MODE).GetField("RACE" + number).GetValue(race);
	}

	/// <summary>
	/// Start only reaches hosts added before it, so a script added after this call gets no Start
	/// from it.
	/// </summary>
	private static CARRER_MODE StartRace(Scene scene, int mode, int number)
	{
		Scene.ChooseCareer(mode, number);
		CARRER_MODE race = scene.CareerRace();
		scene.Start();
		return race;
	}

	[Theory]
	[InlineData(1, 17, 5, 1f)]
	[InlineData(2, 4, 2, 36f)]
	[InlineData(3, 9, 1, 51f)]
	public void CareerStartOpensTheChosenRaceWithItsTimeLimit(int mode, int number, int minute, float second)
	{
		CARRER_MODE race = StartRace(new Scene(1), mode, number);
		Assert.True(race.CARRER_TRACK.activeSelf);
		for (int i = 1; i <= 17; i++) { Assert.Equal(i == number, Race(race, i).activeSelf); }
		Assert.Equal(minute, race.minute);
		Assert.Equal(second, race.second);
	}

	[Fact]
	public void CareerStartOpensNoneOutsideACareerOrItsRaces()
	{
		// Mode 0 is no career, so the track stays hidden; race 18 is past RACE17, so the track
		// shows with no race open.
		CARRER_MODE race = StartRace(new Scene(1), 0, 1);
		Assert.False(race.CARRER_TRACK.activeSelf);
		Assert.False(Race(race, 1).activeSelf);
		race = StartRace(new Scene(1), 1, 18);
		Assert.True(race.CARRER_TRACK.activeSelf);
		for (int i = 1; i <= 17; i++) { Assert.False(Race(race, i).activeSelf); }
	}

	[Fact]
	public void RaceClockShowsMinutesAndWholeSecondsAndHidesWhilePaused()
	{
		Scene scene = new Scene(1);
		CARRER_MODE race = StartRace(scene, 1, 2);
		// 31.7 s is expected as "31" and 7.2 s as "07": whole seconds, two digits.
		race.second = 31.7f;
		race.gameObject.SendMessage("OnGUI");
		Assert.Equal("0:02:31", race.RACE_TIME_GUI.text);
		Assert.True(race.RACE_TIME_GUI.enabled);
		race.second = 7.2f;
		PAUSE.PAUSES = true;
		race.gameObject.SendMessage("OnGUI");
		Assert.Equal("0:02:07", race.RACE_TIME_GUI.text);
		Assert.False(race.RACE_TIME_GUI.enabled);
		// With selectScreen on, the text is expected to keep its last value and the clock stays
		// hidden.
		CarChange.selectScreen = true;
		PAUSE.PAUSES = false;
		race.second = 40.5f;
		race.gameObject.SendMessage("OnGUI");
		Assert.Equal("0:02:07", race.RACE_TIME_GUI.text);
		Assert.False(race.RACE_TIME_GUI.enabled);
	}

	[Fact]
	public void CountdownBorrowsAMinuteAndTimesOutUnderOneSecond()
	{
		Scene scene = new Scene(1);
		CARRER_MODE race = StartRace(scene, 1, 1);
		// From 1.5 s, a 0.9 s frame leaves minute 2; the next 0.5 s frame is expected to give
		// minute 1 and 58.5 s.
		race.second = 1.5f;
		scene.Frame(0.9f);
		Assert.Equal(2, race.minute);
		scene.Frame(0.5f);
		Assert.Equal(1, race.minute);
		Assert.Equal(58.5f, race.second);
		race.minute = 0;
		// At minute 0 and 1.5 s: after 0.4 s, 1.1 s is left and there is no time-out; after
		// another 0.4 s, 0.7 s is under one second and TIME_OUT is 1.
		race.second = 1.5f;
		scene.Frame(0.4f);
		Assert.Equal(0, CARRER_MODE.TIME_OUT);
		scene.Frame(0.4f);
		Assert.Equal(1, CARRER_MODE.TIME_OUT);
		// Speed is set just before the frame that is expected to show the time-out and set Speed
		// to 0.
		CarControllerV2.Speed = 50;
		scene.Frame();
		Assert.True(race.SHOW_TIMEOUT.activeSelf);
		Assert.True(race.RELOAD.activeSelf);
		Assert.False(race.MOBILEGUI.activeSelf);
		Assert.False(race.camera.GetComponent<GUILayer>().enabled);
		Assert.Equal(0, CarControllerV2.Speed);
		scene.Click(race.ok_exit);
		Assert.Equal("0", Application.requestedLevel);
	}

	/// <summary>
	/// Level 2 with Russian reloads "2" under main_rus; level 4 is outside 1 to 3, so nothing
	/// loads, but the skin is still main.
	/// </summary>
	[Theory]
	[InlineData(2, 1, "2", "main_rus")]
	[InlineData(4, 0, null, "main")]
	public void TimeOutReloadReloadsScenesOneToThreeUnderTheLoadingCover(int level, int language, string loads, string skin)
	{
		PlayerPrefs.SetInt("LANGUAGE", language);
		Scene scene = new Scene(level);
		CARRER_MODE race = StartRace(scene, 1, 1);
		CARRER_MODE.TIME_OUT = 1;
		scene.Frame();
		scene.Click(race.RELOAD);
		Assert.Equal(loads, Application.requestedLevel);
		Assert.Equal(skin, GUI.skin.name);
	}

	[Fact]
	public void ClockHoldsInCareerTwoWhilePausedOrFinishedAndAFinishAfterTimeOutWinsNothing()
	{
		Scene scene = new Scene(1);
		CARRER_MODE race = StartRace(scene, 2, 1);
		// In career mode 2, half a second paused leaves second at 1; then a frame with both
		// TIME_OUT and FINISH_LINE set must hold the clock and show no win.
		PAUSE.PAUSES = true;
		scene.Frame(0.5f);
		Assert.Equal(1f, race.second);
		PAUSE.PAUSES = false;
		CARRER_MODE.TIME_OUT = 1;
		CheckFinish.FINISH_LINE = 1;
		scene.Frame(0.5f);
		Assert.Equal(1f, race.second);
		Assert.False(race.win_img.activeSelf);
	}

	/// <summary>
	/// Rows: mode, its save key, the saved step and the money that race pays; the race run is step
	/// + 1, the next one to unlock.
	/// </summary>
	[Theory]
	[InlineData(1, "CARRER", 3, 1500)]
	[InlineData(2, "CARRER2", 0, 3500)]
	[InlineData(3, "CARRER3", 16, 20000)]
	public void FinishPaysTheSavedStepOncePerSceneAndLoadsCareer(int mode, string key, int step, int prize)
	{
		PlayerPrefs.SetInt(key, step);
		PlayerPrefs.SetInt("MONEY", 100);
		Scene scene = new Scene(1);
		CARRER_MODE race = StartRace(scene, mode, step + 1);
		CheckFinish finish = scene.Add<CheckFinish>();
		// Entering the finish and one frame show the win panel; the first click pays once and
		// steps the key, and a second click must change neither.
		scene.Enter(finish);
		scene.Frame();
		Assert.Equal(1, CheckFinish.FINISH_LINE);
		Assert.True(race.win_img.activeSelf);
		scene.Click(race.win_ok);
		Assert.Equal(100 + prize, PlayerPrefs.GetInt("MONEY"));
		Assert.Equal(step + 1, PlayerPrefs.GetInt(key));
		Assert.Equal("Career", Application.requestedLevel);
		scene.Click(race.win_ok);
		Assert.Equal(100 + prize, PlayerPrefs.GetInt("MONEY"));
		Assert.Equal(step + 1, PlayerPrefs.GetInt(key));
	}

	/// <summary>
	/// Race 17 with step 17, race 3 with step 5 and race 2 with step 0: none of them is step + 1.
	/// </summary>
	[Theory]
	[InlineData(1, "CARRER", 17, 17)]
	[InlineData(2, "CARRER2", 5, 3)]
	[InlineData(3, "CARRER3", 0, 2)]
	public void FinishOfAnyButTheNextRaceToUnlockPaysNothingAndLoadsCareer(int mode, string key, int step, int number)
	{
		PlayerPrefs.SetInt(key, step);
		Scene scene = new Scene(1);
		CARRER_MODE race = StartRace(scene, mode, number);
		// FINISH_LINE is set directly, with no trigger, and MONEY starts at 0 after the
		// constructor's clear.
		CheckFinish.FINISH_LINE = 1;
		scene.Frame();
		scene.Click(race.win_ok);
		Assert.Equal(0, PlayerPrefs.GetInt("MONEY"));
		Assert.Equal(step, PlayerPrefs.GetInt(key));
		Assert.Equal("Career", Application.requestedLevel);
	}

	[Theory]
	[InlineData(1, "_rus")]
	[InlineData(0, "")]
	public void LanguageOnePutsTheRussianSpritesOnThePanels(int language, string suffix)
	{
		PlayerPrefs.SetInt("LANGUAGE", language);
		Scene scene = new Scene(1);
		// The race is built here but started by StartTaxi's scene.Start, which starts every host
		// of the scene.
		CARRER_MODE race = scene.CareerRace();
		TAKSIST taxi = StartTaxi(scene);
		Assert.Equal("timeout" + suffix, race.SHOW_TIMEOUT.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("win" + suffix, race.win_img.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("win" + suffix, taxi.win_img.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("failed" + suffix, taxi.win_failed.GetComponent<SpriteRenderer>().sprite.name);
	}

	private park_check1 pickUp;
	private park_check2 dropOff;

	private TAKSIST StartTaxi(Scene scene)
	{
		TAKSIST taxi = scene.Taxi();
		pickUp = scene.Add<park_check1>();
		dropOff = scene.Add<park_check2>();
		scene.Start();
		return taxi;
	}

	private static int Bars(TAKSIST taxi)
	{
		return (taxi.DANGER1.activeSelf ? 1 : 0) + (taxi.DANGER2.activeSelf ? 1 : 0) + (taxi.DANGER3.activeSelf ? 1 : 0);
	}

	[Fact]
	public void TaxiDangerRisesOverSpeed38ByOneBarAndTheFourthRaiseFails()
	{
		DAMAGE.DAMAGES = 1;
		// At Speed 38, 2000 frames of 0.02 s, 40 s in all, may show no bar.
		CarControllerV2.Speed = 38;
		Scene scene = new Scene(3);
		TAKSIST taxi = StartTaxi(scene);
		scene.Enter(pickUp);
		for (int frame = 0; frame < 2000; frame++) { scene.Frame(); }
		Assert.Equal(0, Bars(taxi));
		CarControllerV2.Speed = 39;
		string seen = "0";
		// seen gains a digit each time the bar count changes, so "0123" means one bar at a time up
		// to three, then failure.
		for (int frame = 0; TAKSIST.TAKSI_FAILED == 0 && frame < 100000; frame++)
		{
			scene.Frame();
			if (!seen.EndsWith(Bars(taxi).ToString())) { seen += Bars(taxi); }
		}
		Assert.Equal("0123", seen);
		Assert.Equal(1, TAKSIST.TAKSI_FAILED);
		Assert.True(taxi.win_failed.activeSelf);
		Assert.True(taxi.RELOAD.activeSelf);
		// LANGUAGE 1 before the RELOAD click makes the loading cover main_rus; RELOAD asks for the
		// current level, 3.
		PlayerPrefs.SetInt("LANGUAGE", 1);
		scene.Click(taxi.RELOAD);
		Assert.Equal("3", Application.requestedLevel);
		Assert.Equal("main_rus", GUI.skin.name);
		// failed_ok in the same scene then replaces that request with scene 0.
		scene.Click(taxi.failed_ok);
		Assert.Equal("0", Application.requestedLevel);
	}

	[Fact]
	public void TaxiPanelsWaitWhileTheWaterLevelIsShown()
	{
		waterline.SHOW_WATER_LEVEl = 2;
		Scene scene = new Scene(3);
		TAKSIST taxi = StartTaxi(scene);
		// Failure is forced while the water level is shown; neither panel may open until
		// SHOW_WATER_LEVEl is back to 0.
		TAKSIST.TAKSI_FAILED = 1;
		scene.Frame();
		Assert.False(taxi.win_failed.activeSelf);
		scene.Enter(dropOff);
		scene.Frame();
		Assert.False(taxi.win_img.activeSelf);
		waterline.SHOW_WATER_LEVEl = 0;
		scene.Frame();
		Assert.True(taxi.win_img.activeSelf);
	}

	[Theory]
	[InlineData(0, 5)]
	[InlineData(3, 3)]
	public void TaxiDeliveryPays400AndLoadsSceneZero(int moneyAdds, int expectedAdds)
	{
		TAKSIST.MONEY_ADDS = moneyAdds;
		PlayerPrefs.SetInt("MONEY", 100);
		Scene scene = new Scene(3);
		TAKSIST taxi = StartTaxi(scene);
		// Pick-up and drop-off are entered back to back; one frame is expected to open the win
		// panel.
		scene.Enter(pickUp);
		scene.Enter(dropOff);
		scene.Frame();
		Assert.True(taxi.win_img.activeSelf);
		Assert.True(taxi.SOUND.activeSelf);
		scene.Click(taxi.win_ok);
		Assert.Equal(500, PlayerPrefs.GetInt("MONEY"));
		// MONEY_ADDS 0 is expected to become 5, while 3 is left as it is.
		Assert.Equal(expectedAdds, TAKSIST.MONEY_ADDS);
		Assert.Equal("0", Application.requestedLevel);
	}

	[Fact]
	public void BorderScrollsWithTime()
	{
		Scene scene = new Scene(1);
		granica_move1 border = scene.Add<granica_move1>();
		border.OBJECT = new Material();
		scene.Start();
		// One 10 s frame puts Time.time at 10; the offset must match 0.45 to five decimal places.
		scene.Frame(10f);
		Assert.Equal(0.45f, border.OBJECT.GetTextureOffset("_MainTex").x, 5);
	}

	[Theory]
	[InlineData(1, CameraClearFlags.SolidColor, 300f)]
	[InlineData(0, CameraClearFlags.Skybox, 100f)]
	[InlineData(2, CameraClearFlags.Depth, 50f)]
	public void CabinCameraFollowsTheTimeSetting(int select, CameraClearFlags flags, float farPlane)
	{
		Menu.TIME_REALITME_SELECT = select;
		Scene scene = new Scene(1);
		kabina_realtime cabin = scene.Add<kabina_realtime>();
		Camera camera = cabin.gameObject.AddComponent<Camera>();
		// Depth and 50 are set first, so the row for select 2 checks that neither is changed.
		camera.clearFlags = CameraClearFlags.Depth;
		camera.farClipPlane = 50;
		scene.Start();
		Assert.Equal(flags, camera.clearFlags);
		Assert.Equal(farPlane, camera.farClipPlane);
	}

	[Fact]
	public void ParkingFinishNeedsThePlayerInParkingMode()
	{
		Scene scene = new Scene(1);
		park_check park = scene.Add<park_check>();
		// FINISH_PARK starts at 1 to show that Start puts it to 0; an entry counts only with
		// PARKOVKA_MODES 1.
		park_check.FINISH_PARK = 1;
		scene.Start();
		Assert.Equal(0, park_check.FINISH_PARK);
		scene.Enter(park);
		Assert.Equal(0, park_check.FINISH_PARK);
		PARKOVKA_MODE.PARKOVKA_MODES = 1;
		scene.Enter(park);
		Assert.Equal(1, park_check.FINISH_PARK);
	}
}
