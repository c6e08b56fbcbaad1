/*
 * Tests of play inside a stage. The Throw helper picks a thrower position in the menu, opens a
 * scene, waits out the intro, stops both bars and throws. Commands then feed collisions ("hit a b
 * amount"), trigger entries, moves, pointer, axis and mouse input, and the tests check labels,
 * transforms, rigidbodies, prefs and the printed log. The pain goal is 100 times the position, and
 * winning saves progress to prefs that later starts read.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StageTests : Play
{
	/// <summary>Chooses the position in the menu, opens the scene and throws.</summary>
	string Throw(int position, string button = "stage_1x1")
	{
		// The 2.1 second wait lets the intro finish and hides the start panel before the bars are
		// stopped. setFwd and setHeight stop the two bars, and jumper throws.
		return Run("click setPosition_" + position, "click " + button, "wait 2.1", "click setFwd", "click setHeight", "click jumper");
	}

	[Theory]
	[InlineData(1, "Get 100 points to unlock next position")]
	[InlineData(2, "Get 200 points to unlock next position")]
	[InlineData(3, "Get 300 points to unlock next stage")]
	public void StageShowsTheGoalOfThePositionChosenInTheMenuThenHidesTheStartPanel(int position, string label)
	{
		Assert.Contains("animator intro_Guy" + position + ": Idle", Run("click setPosition_" + position, "click stage_1x1", "wait 2.1"));
		Assert.Equal(label, Get<dfLabel>("startLabel").Text);
		// The counter starts at zero against the goal; position 2 shows "0 / 200".
		Assert.Equal("0 / " + 100 * position, Get<dfLabel>("painCounter").Text);
		Assert.False(Control("startPanel").IsVisible);
		Assert.True(Control("upSlider").IsVisible);
		Assert.True(Get<Transform>("position" + position).gameObject.activeSelf);
	}

	[Fact]
	public void NamedSceneShowsItsLastGoalWithoutANextStage()
	{
		// With a named scene, the position 3 label has no "to unlock next stage" suffix.
		Run("click setPosition_3", "click park_Stage", "wait 0.1");
		Assert.Equal("Get 300 points", Get<dfLabel>("startLabel").Text);
	}

	[Theory]
	[InlineData("stage_1x2", "Level_Position_2", 2)]
	[InlineData("park_Stage", "Park_Level_Position", 1)]
	public void SavedPositionsEnableThePositionButtons(string button, string key, int saved)
	{
		// A saved 2 enables posButtons0 and posButtons1, while a saved 1 enables only posButtons0;
		// posButtons2 stays disabled in both cases.
		PlayerPrefs.SetInt(key, saved);
		Run("click " + button, "wait 0.1");
		Assert.True(Control("posButtons0").IsEnabled);
		Assert.Equal(saved >= 2, Control("posButtons1").IsEnabled);
		Assert.False(Control("posButtons2").IsEnabled);
	}

	[Fact]
	public void PositionButtonInTheStageBringsOutThatThrower()
	{
		Assert.Contains("animator intro_Guy2: Idle", Run("click stage_1x1", "wait 0.1", "click Position_2", "wait 2.1"));
		Assert.True(Get<Transform>("position2").gameObject.activeSelf);
		Assert.True(Control("firstButton").IsVisible);
	}

	[Fact]
	public void BarsSwingUntilEachIsStopped()
	{
		// After half a second both values have moved from rest, and up is above 150.
		Run("click stage_1x1", "wait 0.5");
		ThrowScript t = Get<ThrowScript>("gameManager");
		float fwd = t.fwdPower, up = t.upPower;
		Assert.True(fwd > 0f && up > 150f);
		// After setFwd, upPower holds while fwdPower keeps changing. After setHeight, fwdPower
		// holds too, and both sliders show the held values.
		Run("click setFwd", "wait 0.5");
		Assert.Equal(up, t.upPower);
		Assert.NotEqual(fwd, t.fwdPower);
		fwd = t.fwdPower;
		Run("click setHeight", "wait 0.5");
		Assert.Equal(fwd, t.fwdPower);
		Assert.Equal(fwd, Get<dfSlider>("leftSlider").Value);
		Assert.Equal(up, Get<dfSlider>("upSlider").Value);
		// After the reload, stopping the height bar first also holds fwdPower, so a later setFwd
		// leaves it unchanged; the component is fetched again from the reloaded scene.
		Run("click restart", "wait 0.5", "click setHeight");
		fwd = Get<ThrowScript>("gameManager").fwdPower;
		Run("click setFwd", "wait 0.5");
		Assert.Equal(fwd, Get<ThrowScript>("gameManager").fwdPower);
	}

	[Fact]
	public void ThrowFreesTheRagdollWithBothBarsAndShowsSkip()
	{
		string shown = Throw(1);
		ThrowScript t = Get<ThrowScript>("gameManager");
		Rigidbody body = Get<Rigidbody>("fallGuyRoot1");
		Assert.Contains("sound: throwSound", shown);
		Assert.True(body.gameObject.activeInHierarchy);
		Assert.Null(Get<Transform>("fallGuy1").parent);
		Assert.False(Get<Transform>("intro_Guy1").gameObject.activeSelf);
		// Launch velocity is taken from the bars: y is -fwdPower × 0.02 and z is upPower × 0.02,
		// so a fwdPower of 500 gives y = -10.
		Assert.Equal(-t.fwdPower * 0.02f, body.velocity.y, 3);
		Assert.Equal(t.upPower * 0.02f, body.velocity.z, 3);
		Assert.True(Control("skipBtn").IsVisible);
	}

	[Fact]
	public void HitsAddPainToTheCounters()
	{
		Throw(2);
		// The ragdoll can be either side of the collision. 12.5 + 30 gives pain 42.5, which the
		// labels and currentPain show truncated to 42.
		Run("hit fallGuyRoot2 platform 12.5", "hit spade fallGuyRoot2 30");
		Assert.Equal(42.5f, ThrowScript.pain, 3);
		Assert.Equal("42 / 200", Get<dfLabel>("painCounter").Text);
		Assert.Equal("42 / 200", Get<dfLabel>("painGO_Counter").Text);
		Assert.Equal(42, Get<stageManager>("gameManager").currentPain);
	}

	[Fact]
	public void EachHitObjectShowsItsMessage()
	{
		Throw(1);
		string[] kinds = { "crate", "lunchbox", "spade", "container", "ball", "elevator" };
		string[] messages = { "Crate!", "Lunch box!", "Spade!", "Container!", "Wrecking ball!", "Lift!" };
		for (int k = 0; k < kinds.Length; k++)
		{
			// No "has no receiver" line means each kind of object handled the hit and set its own
			// message.
			Assert.DoesNotContain("has no receiver", Run("hit " + kinds[k] + " fallGuyRoot1 1"));
			Assert.Equal(messages[k], Get<dfLabel>("messageLabel").Text);
		}
		Assert.True(Control("messageLabel").IsVisible);
	}

	[Fact]
	public void ReachingTheGoalAndTheExitWinsAndSavesTheRun()
	{
		Throw(1);
		// 60 + 50 = 110 meets the position 1 goal of 100, and entering the exit then shows the win
		// panel and hides the ragdoll.
		Run("hit crate fallGuyRoot1 60", "hit crate fallGuyRoot1 50", "enter exit fallGuyRoot1");
		Assert.True(Control("winPanel").IsVisible);
		Assert.False(Get<Transform>("fallGuy1").gameObject.activeSelf);
		string shown = Run("click skipLevel", "wait 1");
		// After one second the win panel is about half faded in, and it is fully opaque after
		// another second.
		Assert.InRange(Control("winPanel").Opacity, 0.5f, 0.6f);
		Assert.Equal("110 / 100", Get<dfLabel>("painWIN_Counter").Text);
		Assert.Equal(110, PlayerPrefs.GetInt("highScore"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level_Position_1"));
		Assert.True(Control("recordStar").IsVisible);
		Assert.True(Control("newPositionLabel").IsVisible);
		Assert.Equal("Next", Get<dfLabel>("retry_Next_ButtonLabel").Text);
		Assert.Contains("ad shown: Chartboost", shown);
		Run("wait 1");
		Assert.Equal(1f, Control("winPanel").Opacity);
	}

	[Fact]
	public void ARunBelowTheHighScoreGetsNoRecordStar()
	{
		// A run of 120 is below the stored 500, so the high score stays 500, but it still meets
		// the goal of 100 and saves position 1.
		PlayerPrefs.SetInt("highScore", 500);
		Throw(1);
		Run("hit crate fallGuyRoot1 120", "click skipLevel", "wait 0.1");
		Assert.False(Control("recordStar").IsVisible);
		Assert.Equal(500, PlayerPrefs.GetInt("highScore"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level_Position_1"));
	}

	[Theory]
	[InlineData(1, 99, false)]
	[InlineData(2, 199, false)]
	[InlineData(2, 200, true)]
	[InlineData(3, 299, false)]
	[InlineData(3, 300, true)]
	public void SkipWinsOnlyWhenThePainMeetsTheGoalOfThePosition(int position, int pain, bool wins)
	{
		Throw(position);
		string shown = Run("hit crate fallGuyRoot" + position + " " + pain, "click skipLevel", "wait 0.1");
		Assert.Equal(wins, Control("winPanel").IsVisible);
		// One piece means no reload was printed, and two means one reload. At position 2, a pain
		// of 199 is below the goal of 200, so the skip reloads the stage instead of winning.
		Assert.Equal(wins ? 1 : 2, shown.Split("scene loaded: 2 stage1").Length);
	}

	[Fact]
	public void FinishingTheLastPositionUnlocksTheNextStage()
	{
		// Finishing position 3 of stage 2 raises stageIs to 2, and restart then returns to the
		// menu with the levels panel open.
		Throw(3, "stage_1x2");
		Run("hit crate fallGuyRoot3 300", "click skipLevel", "wait 0.1");
		Assert.Equal(2, PlayerPrefs.GetInt("stageIs"));
		Assert.True(Control("newLevelLabel").IsVisible);
		Run("click restart", "wait 0.1");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.True(Control("levelsPanel").IsVisible);
		Assert.True(Control("spriteButtons1").IsEnabled);
	}

	[Theory]
	[InlineData("stage_1x4", 1, "Level_Position_4", 1)]
	[InlineData("stage_1x4", 2, "Level_Position_4", 2)]
	[InlineData("stage_1x9", 2, "Level_Position_9", 2)]
	[InlineData("abstracto2_Stage", 1, "Abstracto_Level_Position", 2)]
	[InlineData("abstracto2_Stage", 2, "Abstracto_Level_Position", 3)]
	[InlineData("abstracto2_Stage", 3, "TopsyTerby_Level_Position", 1)]
	public void WinningSavesThePositionOfNumberedAndNamedScenes(string button, int position, string key, int saved)
	{
		// Numbered scenes save the won position under their own key. The named Abstracto scene
		// saves position + 1, and winning its position 3 saves position 1 of TopsyTerby instead.
		// stageIs stays 0 in every row.
		Throw(position, button);
		Run("hit crate fallGuyRoot" + position + " 300", "click skipLevel", "wait 0.1");
		Assert.Equal(saved, PlayerPrefs.GetInt(key));
		Assert.Equal(0, PlayerPrefs.GetInt("stageIs"));
	}

	[Fact]
	public void TheFailTriggerShowsTheGameOverPanel()
	{
		Throw(1);
		// The fail trigger plays the lose sound, half fades in the game over panel within a
		// second, and freezes the ragdoll as kinematic.
		Assert.Contains("sound: loseSound", Run("enter fail fallGuyRoot1", "wait 1"));
		Assert.True(Control("goPanel").IsVisible);
		Assert.InRange(Control("goPanel").Opacity, 0.45f, 0.55f);
		Assert.True(Get<Rigidbody>("fallGuyRoot1").isKinematic);
	}

	[Theory]
	[InlineData("exit", "fail")]
	[InlineData("fail", "exit")]
	public void OnlyTheFirstOfExitAndFailCounts(string first, string second)
	{
		Throw(1);
		Run("enter " + first + " fallGuyRoot1");
		// The first trigger deactivates the ragdoll, so it is reactivated to let the second
		// trigger reach it; only the first trigger's panel should appear.
		Get<Transform>("fallGuy1").gameObject.SetActive(true);
		Run("enter " + second + " fallGuyRoot1", "wait 0.1");
		Assert.Equal(first == "exit", Control("winPanel").IsVisible);
		Assert.Equal(first == "fail", Control("goPanel").IsVisible);
	}

	[Fact]
	public void PlatformMovesDownToItsLowEndAndBackUp()
	{
		// The platform reaches about -3 after one second and is back near 0 after two seconds.
		Run("click stage_1x1", "wait 1");
		Assert.InRange(Get<Transform>("platform").position.y, -3.1f, -2.9f);
		Run("wait 1");
		Assert.InRange(Get<Transform>("platform").position.y, -0.1f, 0.1f);
	}

	[Fact]
	public void TrainReturnsToItsStartAndRecoloursTheCars()
	{
		// At 4.9 seconds the train is at x -9. By 5.1 seconds it is back near x 39, and each car
		// material has a colour from the palette.
		Run("click stage_1x1", "wait 4.9");
		Assert.Equal(-9f, Get<Transform>("trainModel").position.x, 0);
		Run("wait 0.2");
		Assert.InRange(Get<Transform>("trainModel").position.x, 38f, 40f);
		Color[] colors = Get<carRandomiser>("cars").colors;
		Assert.All(Get<carRandomiser>("cars").carMats, m => Assert.Contains(m.color, colors));
	}

	[Fact]
	public void TheF1CarPlaysItsSound()
	{
		Assert.Contains("sound: f1Sound", Run("click stage_1x1", "wait 0.1", "enter f1Sound F1"));
		Assert.True(Get<playSound>("f1Sound").played);
		Run("wait 2.1");
		// The played flag clears again within 2.1 seconds.
		Assert.False(Get<playSound>("f1Sound").played);
	}

	[Fact]
	public void ARagdollOutOfRangeOfTheStationSkips()
	{
		// Moving the ragdoll far away skips to a reload; three pieces mean "scene loaded: 4
		// stage3" was printed twice.
		string shown = Run("click stage_1x3", "wait 0.1", "move fallGuyRoot2 0 100 0", "wait 0.1");
		Assert.Equal(3, shown.Split("scene loaded: 4 stage3").Length);
	}

	[Fact]
	public void StageCamerasFireTheirTriggers()
	{
		string shown = Run("click stage_1x7", "wait 0.1");
		Assert.Contains("animator IntroGuyBody: Idle", shown);
		Assert.Contains("animator fallCam: Cam7", shown);
		Assert.Contains("animator flyCam: Cam7", shown);
	}

	[Fact]
	public void CamerasFollowTheRagdoll()
	{
		Run("click stage_1x1", "wait 0.1", "move fallGuyRoot1 10 20 30", "wait 0.1");
		// simpleCam keeps x and y and sits 10 behind on z: a ragdoll at (10, 20, 30) gives (10,
		// 20, 20). followCam lies between the origin and the ragdoll.
		Assert.Equal("(10.00, 20.00, 20.00)", Get<Transform>("simpleCam").position.ToString());
		Vector3 follow = Get<Transform>("followCam").position;
		Assert.InRange(follow.y, 1f, 19f);
		Assert.InRange(follow.z, 1f, 29f);
	}

	[Fact]
	public void MouseLookTurnsWithTheMouseAndClampsThePitch()
	{
		// Half a second of full mouse input turns the yaw to 90 degrees and drives the pitch to
		// its clamp of -60.
		Run("click stage_1x1", "axis Mouse X 1", "axis Mouse Y 1", "wait 0.5");
		Vector3 angles = Get<Transform>("mouseLook").localEulerAngles;
		Assert.Equal(-60f, angles.x);
		Assert.Equal(90f, angles.y % 360f, 3);
	}

	[Fact]
	public void CursorMarkerFollowsHitsOnThePlayerUntilClicked()
	{
		Throw(1);
		// A pointer over the ragdoll moves the marker to the hit point, and a left click freezes
		// it there. A pointer away from the ragdoll reports a miss.
		Assert.Contains("You are hitting the player!", Run("pointer 5 5", "wait 0.1"));
		Assert.Equal("(5.00, 5.00, 0.00)", Get<Transform>("obj").position.ToString());
		Run("mouse 0", "move fallGuyRoot1 5 6 0", "pointer 5 6", "wait 0.1");
		Assert.Equal("(5.00, 5.00, 0.00)", Get<Transform>("obj").position.ToString());
		Assert.Contains("You hit nothing!", Run("pointer 20 -5", "wait 0.1"));
	}

	[Fact]
	public void RightClickChucksOncePerPress()
	{
		// Each right-button press adds (0, 10, 10) to the velocity, so seven presses give (0, 70,
		// 70).
		Run("click stage_1x1", "wait 0.1", "mouse 1");
		Assert.Equal("(0.00, 10.00, 10.00)", Get<Rigidbody>("chuckme").velocity.ToString());
		Run("mouse 1");
		Assert.Equal("(0.00, 20.00, 20.00)", Get<Rigidbody>("chuckme").velocity.ToString());
		Run("mouse 1", "mouse 1", "mouse 1", "mouse 1", "mouse 1");
		Assert.Equal("(0.00, 70.00, 70.00)", Get<Rigidbody>("chuckme").velocity.ToString());
	}

	[Fact]
	public void OneAppLovinAdPerRun()
	{
		string shown = Run("click stage_1x1", "wait 0.1", "click restart", "wait 0.1");
		// Skip(1) drops the text before the first match, so exactly one remaining piece means one
		// AppLovin ad across both loads.
		Assert.Single(shown.Split("ad shown: AppLovin").Skip(1));
	}
}
