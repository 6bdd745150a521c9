// Stand-ins for three outside Unity assets that the game uses: NGUI's UILabel, AILook (on the
// arrow that points at the level's targets) and ETPlayer. Only the members that the game calls.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}

public class AILook : MonoBehaviour {
	public string[] TargetTag = new string[1];
}

public class ETPlayer : MonoBehaviour { }
