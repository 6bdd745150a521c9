/*
 * These tests check how OtherScripts sets up each level, counts destroyed targets, times its hints
 * and reacts to the game's flags. Load resets the statics these tests change, because they outlive
 * each new scene, then builds the level through Example.Load. An optional action can run before
 * the first frame changes what Start finds. Frames advance through Example.Wait. Console captures
 * what a run writes, such as ad screen logs and animation plays. Kill raises Denstorny_flag for
 * one frame, and that is how a destroyed target is counted here.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// OtherScripts in the scene that the start loads, run frame by frame as the start runs it. The
// tests share the game's static state, so they stay in this one class and run one at a time.
public class OtherScriptsTests {

	// A fresh run of the game: its static state as at launch, then the level's scene and first frame.
	static OtherScripts Load (int level, Action beforeFirstFrame = null)
	{
		GlovalScripts.show_label_flag = GlovalScripts.Denstorny_flag = GlovalScripts.landdingfindFlag = false;
		GlovalScripts.LanddingSuccesFlag = GlovalScripts.landingBoxFlag = GlovalScripts.Levelsuccesflag = false;
		GlovalScripts.soundBool = true;
		OtherScripts.carrierdestroyflag = OtherScripts.showflag = false;
		// Frames scale deltaTime by timeScale, so a test that ends with time stopped would
		// otherwise freeze the next test's timers.
		Time.timeScale = 1;
		OtherScripts script = Example.Load(level);
		// The script is not returned yet at this point, so callers reach it through
		// GameObject.Find on the controller.
		beforeFirstFrame?.Invoke();
		// 0.02 s rounds to one frame, which runs Start and then Update.
		Example.Wait(Example.FrameLength);
		return script;
	}

	/// <summary>
	/// Console.Out is restored in finally even if the run throws. Because this method is named
	/// Console, System.Console is written in full here.
	/// </summary>
	static string Console (Action run)
	{
		TextWriter console = System.Console.Out;
		StringWriter output = new StringWriter();
		System.Console.SetOut(output);
		try { run(); } finally { System.Console.SetOut(console); }
		return output.ToString();
	}

	[Fact]
	public void StartSetsUpACarLevel ()
	{
		OtherScripts script = null;
		// The ad screen log is written during Load, so the capture must wrap it.
		string output = Console(() => script = Load(2));

		Assert.Contains("MelrovikAds: screen Level2", output);
		Assert.True(script.Level_2.activeSelf && script.car.activeSelf && script.carcontrols.activeSelf);
		Assert.False(script.ourPlane.gameObject.activeSelf || script.jhaazcamera.activeSelf || script.jhazzcontrols.activeSelf);
		Assert.Equal("Enemy", script.arrow.GetComponent<AILook>().TargetTag[0]);
		foreach(Transform pose in new[] { script.car.transform, script.creatPos })
		{
			Assert.Equal(new Vector3(51, 4842.7f, -10), pose.position);
			Assert.Equal(-52.81476f, pose.eulerAngles.y);
		}
		Assert.Equal("1", script.Total.text);
		Assert.Equal("0", script.enemy.text);
		// One target in total and none destroyed leaves the whole fraction, 1.
		Assert.Equal(1, script.enemyleft.value);
		Assert.True(script.otherSprit.activeSelf);
	}

	[Fact]
	public void StartSetsUpPlaneAndSceneLevels ()
	{
		OtherScripts script = Load(1);
		Assert.False(script.arrow.activeSelf || script.car.activeSelf || script.carcontrols.activeSelf);
		Assert.True(script.ourPlane.gameObject.activeSelf && script.jhazzcontrols.activeSelf);

		string output = Console(() => script = Load(9));
		Assert.Contains("ourPlane: animator plays Raised", output);
		Assert.Equal(1, script.speedslider.value);
		Assert.True(script.arrow.activeSelf);
		Assert.Equal(new Vector3(12297, 2721, -2946), script.creatPos.position);

		// Level_0 is switched on before Start to check that level 12's setup hides it again.
		script = Load(12, () => GameObject.Find("OtherController").GetComponent<OtherScripts>().Level_0.SetActive(true));
		Assert.True(script.Level_12.activeSelf && script.carcontrols.activeSelf);
		Assert.False(script.Level_0.activeSelf || script.scene1.activeSelf || script.scene2.activeSelf || script.ourPlane.gameObject.activeSelf);
		Assert.Equal("skybox3", RenderSettings.skybox.name);
		Assert.Equal("5", script.Total.text);
	}

	[Fact]
	public void ALevelThatNoBlockMatchesKeepsItsInspectorTargetCount ()
	{
		// No setup block changes the preset count of 4. One kill leaves 3 of 4, which is 0.75.
		OtherScripts script = Load(15, () => GameObject.Find("OtherController").GetComponent<OtherScripts>().LevelTargetCount = 4);
		Assert.Equal("4", script.Total.text);
		Kill();
		Assert.Equal(0.75f, script.enemyleft.value);
	}

	static void Kill ()
	{
		GlovalScripts.Denstorny_flag = true;
		// The flag is expected to be cleared within this frame, so each call counts exactly one
		// target.
		Example.Wait(Example.FrameLength);
	}

	[Fact]
	public void EachDestroyedTargetIsCountedOnce ()
	{
		OtherScripts script = Load(4);
		// Ten seconds ends the first hint, so the sprite is hidden before the kill brings the next
		// hint.
		Example.Wait(10);
		Assert.False(script.otherSprit.activeSelf);

		Kill();
		Assert.Equal(2, script.LevelTargetCount);
		Assert.Equal("1", script.enemy.text);
		Assert.False(GlovalScripts.Denstorny_flag);
		// Level 4 starts with three targets, so after one kill 2 remain and enemyleft is 2/3. The
		// comparison is to five decimal places because of float rounding.
		Assert.Equal(2f / 3, script.enemyleft.value, 5);
		Assert.True(script.otherSprit.activeSelf);
		Assert.Equal("Great Now Find And Destroy Another Two Cars!", script.otherLabel.text);
	}

	[Fact]
	public void TheFirstHintLastsTenSecondsAndLaterOnesSix ()
	{
		OtherScripts script = Load(3);
		Assert.Equal("Find Two Terrorist Car And Destroy Them", script.otherLabel.text);
		// 9.9 s is 495 frames, just short of ten seconds, and 0.2 s more passes the boundary.
		Example.Wait(9.9f);
		Assert.True(script.otherSprit.activeSelf);
		Example.Wait(0.2f);
		Assert.False(script.otherSprit.activeSelf);

		Kill();
		Assert.Equal("Now Find The Other Car", script.otherLabel.text);
		Example.Wait(5.9f);
		Assert.True(script.otherSprit.activeSelf);
		Example.Wait(0.2f);
		Assert.False(script.otherSprit.activeSelf);
	}

	[Fact]
	public void TimeStoppedFreezesTheHintTimerAndWhatWaits ()
	{
		OtherScripts script = Load(3);
		script.allowshow();
		GlovalScripts.Levelsuccesflag = true;
		// Once success stops time, scaled deltaTime is 0. Neither the hint timer nor allowshow's
		// wait advances over these 20 seconds.
		Example.Wait(20);
		Assert.True(script.otherSprit.activeSelf);
		Assert.True(script.allow);
	}

	[Fact]
	public void NoTargetsLeftOpensTheLandingArea ()
	{
		OtherScripts script = Load(8);
		// Four kills leave level 8 with no targets.
		for(int n = 0; n < 4; n++) Kill();
		Assert.True(script.parkking_up.activeSelf && script.parkking_down.activeSelf);
		Assert.Equal("Great! Mission Complete!", script.otherLabel.text);
		Assert.True(GlovalScripts.show_label_flag && GlovalScripts.landingBoxFlag);

		// Level 10 opens newland instead of the parking area, and level 11 opens neither.
		script = Load(10);
		for(int n = 0; n < 5; n++) Kill();
		Assert.True(script.newland[0].activeSelf);
		Assert.False(script.parkking_up.activeSelf || GlovalScripts.landingBoxFlag);
		Assert.Equal(" Nice. Now land it on the Base Runway.", script.otherLabel.text);

		script = Load(11);
		for(int n = 0; n < 5; n++) Kill();
		Assert.False(script.parkking_up.activeSelf || GlovalScripts.show_label_flag);
	}

	[Fact]
	public void LevelSuccessHidesTheHintAndStopsTime ()
	{
		OtherScripts script = Load(0);
		GlovalScripts.Levelsuccesflag = true;
		Example.Wait(Example.FrameLength);
		Assert.False(script.otherLabel.gameObject.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void LandingSuccessNeedsBothFlagsToHideTheHint ()
	{
		OtherScripts script = Load(0);
		GlovalScripts.landdingfindFlag = true;
		Example.Wait(Example.FrameLength);
		Assert.True(script.otherLabel.gameObject.activeSelf);
		GlovalScripts.LanddingSuccesFlag = true;
		Example.Wait(Example.FrameLength);
		Assert.False(script.otherLabel.gameObject.activeSelf);
	}

	[Fact]
	public void CarrierDestroyedEndsTheGameFiveSecondsLater ()
	{
		OtherScripts script = Load(0);
		GameObject gameOverPanel = GameObject.Find("OtherController").GetComponent<GameManager>().gameOverPanel;
		OtherScripts.carrierdestroyflag = true;
		// The game should end five seconds after the flag: at 4.9 s only destroyshow is up, and
		// 0.2 s later the panel is shown and time is stopped.
		Example.Wait(4.9f);
		Assert.True(script.destroyshow.activeSelf && OtherScripts.tscale);
		Assert.False(gameOverPanel.activeSelf);
		Example.Wait(0.2f);
		Assert.False(OtherScripts.carrierdestroyflag || script.destroyshow.activeSelf || script.didntkillenemies.activeSelf);
		Assert.True(gameOverPanel.activeSelf);
		Assert.Equal(0, Time.timeScale);

		// The game is over once: when time runs again, no later call shows the panel anew.
		gameOverPanel.SetActive(false);
		Time.timeScale = 1;
		Example.Wait(1);
		Assert.False(gameOverPanel.activeSelf);
	}

	[Fact]
	public void TheDestroyedPanelIsHeldBackWhileDidntKillEnemiesIsShown ()
	{
		OtherScripts script = Load(0);
		// While didntkillenemies is shown, destroyshow is held back for at least a second.
		script.didntkillenemies.SetActive(true);
		OtherScripts.carrierdestroyflag = true;
		Example.Wait(1);
		Assert.False(script.destroyshow.activeSelf);
	}

	[Fact]
	public void TheUpMarkerShowsAtLowSpeedOnlyWhenArmed ()
	{
		OtherScripts script = Load(0);
		Assert.False(script.up_mark.activeSelf);
		OtherScripts.showflag = true;
		Example.Wait(Example.FrameLength);
		Assert.True(script.up_mark.activeSelf);
		// At 0.2 the marker hides and showflag is cleared. At 0.1 it stays hidden because it is no
		// longer armed.
		script.speedslider.value = 0.2f;
		Example.Wait(Example.FrameLength);
		Assert.False(script.up_mark.activeSelf || OtherScripts.showflag);
		script.speedslider.value = 0.1f;
		Example.Wait(Example.FrameLength);
		Assert.False(script.up_mark.activeSelf);
	}

	[Fact]
	public void AudioFollowsTheSoundSetting ()
	{
		Load(0);
		Assert.False(AudioListener.pause);
		GlovalScripts.soundBool = false;
		Example.Wait(Example.FrameLength);
		Assert.True(AudioListener.pause);
	}

	[Fact]
	public void TheStormLevelsPlayLightningAgainAfterFiveToNineSeconds ()
	{
		OtherScripts script = null;
		string atStart = Console(() => script = Load(13));
		Assert.True(script.scene1.activeSelf && script.rain.activeSelf);
		Assert.False(script.scene2.activeSelf);
		Assert.Equal("skybox2", RenderSettings.skybox.name);
		Assert.Contains("lightning1: animation plays", atStart);
		Assert.Contains("lightning2: animation plays", atStart);
		// Nothing plays in the first 4.9 s. By 9.1 s each lightning has played exactly once more.
		Assert.Empty(Console(() => Example.Wait(4.9f)));
		string again = Console(() => Example.Wait(4.2f));
		Assert.Single(again.Split('\n'), line => line.StartsWith("lightning1"));
		Assert.Single(again.Split('\n'), line => line.StartsWith("lightning2"));
	}

	[Fact]
	public void AllowShowShowsTheObjectThenDestroysIt ()
	{
		OtherScripts script = Load(0);
		script.allowshow();
		Example.Wait(3.9f);
		Assert.True(script.allow.activeSelf);
		Example.Wait(0.2f);
		// Destroy removes the object from the scene, so it reads false and Find no longer sees it.
		Assert.False(script.allow);
		Assert.Null(GameObject.Find("allow"));
	}

	[Fact]
	public void CableDestroyHidesTheConvoyLabelThreeSecondsLater ()
	{
		OtherScripts script = Load(11);
		GameObject label = GameObject.Find("convey_lable_destroy");
		script.StartCoroutine(script.cabledestroy());
		Example.Wait(2.9f);
		Assert.True(label.activeSelf);
		Example.Wait(0.2f);
		Assert.False(label.activeSelf);

		// After the label is already hidden, a second run leaves it hidden.
		script.StartCoroutine(script.cabledestroy());
		Example.Wait(3.1f);
		Assert.False(label.activeSelf);
	}
}
