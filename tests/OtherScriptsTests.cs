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
		Time.timeScale = 1;
		OtherScripts script = Example.Load(level);
		beforeFirstFrame?.Invoke();
		Example.Wait(Example.FrameLength);
		return script;
	}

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
		Assert.Equal(1, script.enemyleft.value);
		Assert.True(script.otherSprit.activeSelf);
	}
}
