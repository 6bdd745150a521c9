// The start: it does the engine's part for OtherScripts. It loads the scene that the script expects,
// runs it frame by frame and reads, one a line, what the player and the game's other scripts do.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Drives OtherScripts from the console. Main loads a level and runs one frame, then prints the
/// state. After that it applies one command per input line and prints the state again after each
/// command it could read.
/// </summary>
public static class Example {

	/// <summary>
	/// Seconds of game time per simulated frame. Wait and each command advance in steps of this
	/// length, so one second is 50 frames.
	/// </summary>
	public const float FrameLength = 0.02f;

	/// <summary>
	/// These names must match public GameObject fields of OtherScripts, because Load looks each one
	/// up by name and casts it. A name with no matching field makes GetValue throw.
	/// </summary>
	static string[] hiddenAtStart = { "scene2", "rain", "parkking_up", "parkking_down", "up_mark", "destroyshow", "didntkillenemies", "allow", "r1", "r2", "otherSprit" };

	static int Main (string[] args)
	{
		int level;
		// Exactly one integer argument is required, and anything else exits with 1. The level
		// number itself is not range-checked here.
		if(args.Length != 1 || !int.TryParse(args[0], out level))
		{
			Console.WriteLine("usage: dotnet run --project example -- LEVEL");
			return 1;
		}
		OtherScripts script = Load(level);
		// One frame right after loading runs Start on each behaviour, so the first printout shows
		// the level as it was set up.
		Engine.Frame(FrameLength);
		Print(script);
		string line;
		while((line = Console.ReadLine()) != null)
		{
			// Empty entries are dropped, so repeated spaces are tolerated. A line that cannot be
			// read changes nothing and prints no state.
			if(Command(script, line.Split(' ', StringSplitOptions.RemoveEmptyEntries))) Print(script);
			else Console.WriteLine("cannot read: " + line);
		}
		return 0;
	}

	// The level is chosen as the level menu would, then the scene replaces the one before.
	public static OtherScripts Load (int level)
	{
		// The level is set before the scene exists and before any frame runs, so anything that
		// reads it in Start sees the new value.
		GlovalScripts.Gv_LevelNum = level;
		// Repeated loads, as the tests do, start from an empty scene. Static fields survive this
		// call.
		Engine.NewScene();
		GameObject controller = new GameObject("OtherController");
		OtherScripts script = controller.AddComponent<OtherScripts>();
		// Each public instance field gets a fresh object named after the field: a GameObject, the
		// Transform of a new GameObject, or a new GameObject carrying that component. Arrays match
		// none of these branches, so skyboxes and newland are filled by hand below.
		foreach(FieldInfo field in typeof(OtherScripts).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if(field.FieldType == typeof(GameObject))
				field.SetValue(script, new GameObject(field.Name));
			else if(field.FieldType == typeof(Transform))
				field.SetValue(script, new GameObject(field.Name).transform);
			else if(field.FieldType.IsSubclassOf(typeof(Component)))
				field.SetValue(script, new GameObject(field.Name).AddComponent(field.FieldType));
		}
		// Range(0, 15) yields 0 to 14, so Level_0 through Level_14 are hidden along with the named
		// objects.
		foreach(string name in hiddenAtStart.Concat(Enumerable.Range(0, 15).Select(n => "Level_" + n)))
			((GameObject)typeof(OtherScripts).GetField(name).GetValue(script)).SetActive(false);
		// Print reads TargetTag from this component. Without it, GetComponent returns null and
		// Print throws.
		script.arrow.AddComponent<AILook>();
		script.ourPlane.gameObject.AddComponent<Animator>();
		// The printed skybox name shows which of these four materials was assigned.
		script.skyboxes = Enumerable.Range(0, 4).Select(n => new Material { name = "skybox" + n }).ToArray();
		script.newland = new[] { new GameObject("newland0") };
		script.newland[0].SetActive(false);
		// GameManager shares the controller object, which the tests find by the name
		// OtherController.
		controller.AddComponent<GameManager>().gameOverPanel = new GameObject("gameOverPanel");
		controller.GetComponent<GameManager>().gameOverPanel.SetActive(false);
		// Nothing keeps a reference to this object, so it is reached only by name through
		// GameObject.Find.
		new GameObject("convey_lable_destroy");
		return script;
	}

	public static void Wait (float seconds)
	{
		// Time is rounded to whole frames, so 0.2 s runs 10 frames and 0.01 s runs none. Frame
		// scales each step by Time.timeScale itself.
		for(int n = (int)Math.Round(seconds / FrameLength); n > 0; n--) Engine.Frame(FrameLength);
	}

	static bool Command (OtherScripts script, string[] words)
	{
		float number;
		bool flag;
		// set needs three words and every other command needs two, for example "set soundBool
		// false" or "wait 1".
		if(words.Length != (words.Length > 0 && words[0] == "set" ? 3 : 2)) return false;
		// InvariantCulture makes "0.5" parse the same in every locale. wait returns here, so it
		// runs no extra frame.
		if(words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
		{
			Wait(number);
			return true;
		}
		if(words[0] == "speed" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
			script.speedslider.value = number;
		else if(words[0] == "set" && bool.TryParse(words[2], out flag))
		{
			// GlovalScripts is searched first, then the public statics of OtherScripts. Only bool
			// fields are accepted.
			FieldInfo field = typeof(GlovalScripts).GetField(words[1]) ?? typeof(OtherScripts).GetField(words[1], BindingFlags.Public | BindingFlags.Static);
			if(field == null || field.FieldType != typeof(bool)) return false;
			field.SetValue(null, flag);
		}
		else if(words[0] == "call")
		{
			// A public method with no parameters is matched. An IEnumerator result is started as a
			// coroutine and runs to its first yield at once.
			MethodInfo method = typeof(OtherScripts).GetMethod(words[1], Type.EmptyTypes);
			if(method == null) return false;
			object result = method.Invoke(script, null);
			if(result is IEnumerator routine) script.StartCoroutine(routine);
		}
		else return false;
		// One frame lets Update react, so the printout shows the command's effect.
		Engine.Frame(FrameLength);
		return true;
	}

	static void Print (OtherScripts script)
	{
		Console.WriteLine("hint: \"" + script.otherLabel.text + "\", label " + Shown(script.otherLabel.gameObject) + ", sprite " + Shown(script.otherSprit));
		Console.WriteLine("Total " + script.Total.text + ", enemy " + script.enemy.text + ", enemyleft " + script.enemyleft.value);
		// Every GameObject gets a Transform when it is constructed, so this lists the names of the
		// active objects.
		Console.WriteLine("active: " + string.Join(", ", UnityEngine.Object.FindObjectsOfType(typeof(Transform)).Select(t => ((Transform)t).gameObject.name)));
		Console.WriteLine("arrow TargetTag[0]: " + script.arrow.GetComponent<AILook>().TargetTag[0]);
		Console.WriteLine("car " + Pose(script.car.transform) + ", ourPlane " + Pose(script.ourPlane) + ", creatPos " + Pose(script.creatPos));
		Console.WriteLine("skybox " + (RenderSettings.skybox ? RenderSettings.skybox.name : "none") + ", timeScale " + Time.timeScale + ", AudioListener.pause " + AudioListener.pause);
		Console.WriteLine("show_label_flag " + GlovalScripts.show_label_flag + ", landingBoxFlag " + GlovalScripts.landingBoxFlag);
		Console.WriteLine();
	}

	/// <summary>
	/// The implicit bool conversion makes a null or destroyed object read as hidden.
	/// </summary>
	static string Shown (GameObject gameObject) { return gameObject && gameObject.activeSelf ? "shown" : "hidden"; }

	static string Pose (Transform transform) { return transform.position + " yaw " + transform.eulerAngles.y; }
}
