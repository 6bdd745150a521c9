// The game's shared state: static flags that its scripts set and read, kept across scene loads.
public class GlovalScripts {

	public static int Gv_LevelNum;
	public static bool show_label_flag, gloval_levelTargetOk, Denstorny_flag, landdingfindFlag, LanddingSuccesFlag, landingBoxFlag, Levelsuccesflag;
	// The sound setting: on until the player turns it off.
	public static bool soundBool = true;
}
