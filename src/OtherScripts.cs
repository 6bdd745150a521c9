/*
 * Runs the per-level setup and the on-screen objective messages for a game scene. Start reads the
 * level number from GlovalScripts and enables that level's content. It also picks car or plane
 * controls, places the vehicle and the spawn marker, chooses skybox and weather, and seeds the
 * target count. Each frame, Update consumes a global destroy flag raised elsewhere to count
 * targets down, and it runs a timed message panel whose text depends on the level and the
 * remaining count; at zero it shows landing markers and raises GlovalScripts.show_label_flag. It
 * also watches the static carrierdestroyflag to show a destroyed panel and call GameOver after 5
 * s, freezes time while GlovalScripts.Levelsuccesflag is set, and mirrors the global sound setting
 * onto AudioListener.pause. Because this state lives in statics that persist across scene loads,
 * Start resets several of them each time the scene begins.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class OtherScripts : MonoBehaviour {

	private float aTime = 0.7f;
	/// <summary>
	/// Decremented only by the completion branches in Update and never refilled, so the completion
	/// sequence can run at most once per scene.
	/// </summary>
	private float lvshowtime = 2f;
	/// <summary>
	/// Message panel timer: it starts at 10 s for the level's first message, is refilled to 6 s
	/// after each expiry, and is pinned at 3 s while a completion branch runs.
	/// </summary>
	public float firstOthershowtime = 10f;
	/// <summary>
	/// Stays true from Start until the completion countdown in lvshowtime expires; together with
	/// levelsSuccesfalg and a zero target count it gates each level's completion branch.
	/// </summary>
	public bool lvSuccessflag = true;
	public bool otherFlag = true;
	public GameObject 	TimeBomb;
	public	bool ringTonguaFlag 	= 	false;
	private int a;
	public GameObject rain;
	public int leveltoload;
	private ETPlayer 	etplayer;
	/// <summary>
	/// Targets still to destroy, stored as a float; Start seeds it per level, Update lowers it by
	/// one per global destroy event, and the message branches compare it against whole numbers.
	/// </summary>
	public float LevelTargetCount;
	public Transform 	creatPos;
	public Transform 	ourPlane;
	public	bool	 textChangeFlag 	= 	false;
	public	bool	 firstshowflag;
	public 	bool	 enemyOneKilledflag = 	false;
	/// <summary>
	/// Set true in Start for every listed level and never cleared in this class.
	/// </summary>
	public bool  levelsSuccesfalg = false;
	public GameObject 	OilShip;
	public GameObject 	ExciseAir;

	public GameObject r2;
	public 	GameObject r1;
	public Slider  		enemyleft;
	/// <summary>
	/// Total target count captured at the end of Start, used as the denominator of the enemy-left
	/// slider.
	/// </summary>
	public float 		levelenemycount;
	public Slider speedslider;
	public UILabel		otherLabel;
	public GameObject 	otherSprit;
	public GameObject speedshashke;
	public GameObject parkking_down;
	public GameObject parkking_up;
	public GameObject island;
	public GameObject carrier;
	public GameObject up_mark;
	public GameObject Level_0;
	public GameObject Level_1;
	public GameObject Level_2;
	public GameObject Level_3;
	public GameObject Level_4;
	public GameObject Level_5;
	public GameObject Level_6;
	public GameObject Level_7;
	public GameObject Level_8;
	public GameObject Level_9;
	public GameObject Level_10;
	public GameObject Level_11;
	public GameObject Level_12;
	public GameObject Level_13;
	public GameObject Level_14;
	public GameObject ChangRukPlane;
	public GameObject showcarrier;
	public Material ChangRuckMaterial;
	public Material[] 	skyboxes;
	public GameObject newCarrier;
	public bool dummyshow;
	public GameObject jhass0;
	public GameObject jhass1;
	public GameObject jhass2;
	public 	Animation	lightning1;
	public 	Animation	lightning2;
	public	Light			barylight;
	public 	Text		Total;
	public 	Text		enemy;
	/// <summary>
	/// Kills counted this level, shown in the enemy text next to the Total count.
	/// </summary>
	public 	int			enemydestroy;
	/// <summary>
	/// Static, so it survives scene reloads; Start does not reset it, and only destroyinoke clears
	/// it after the game-over delay.
	/// </summary>
	public static bool carrierdestroyflag = false;
	public GameObject		destroyshow;
	public GameObject		didntkillenemies;
	/// <summary>
	/// Static guard so the carrier-destroyed coroutine starts only once; Start resets it to false
	/// because statics keep their value across scene loads.
	/// </summary>
	public	static	bool	tscale;
	public GameObject[] newland;
	public GameObject secondslider;
	public GameObject firstsliderbg;
	public Sprite sliderimage;
	public  GameObject allow;
	public Vector3 	spawnpos;
	/// <summary>
	/// Static and never set true in this class; Update only clears it, so the low-speed up_mark
	/// appears only after something else raises it.
	/// </summary>
	public static bool showflag;
	/// <summary>
	/// Start switches these per level: scene1 and scene2 are toggled for levels 10 to 14, and
	/// jhazzcontrols and carcontrols are swapped together with the plane and the car.
	/// </summary>
	public GameObject scene1, scene2, jhazzcontrols, carcontrols, jhaazcamera, car, arrow, gameui;


	/// <summary>
	/// Each level block is a separate if, but at most one matches the level number. A number
	/// outside 0 to 14 skips them all, so LevelTargetCount keeps its serialized value and this
	/// method enables no level object.
	/// </summary>
	void Start () {

		enemydestroy = 0;
		tscale 		 = false;
		// Cleared here; only the completion branches in Update set it again.
		GlovalScripts.show_label_flag = false;
		dummyshow = false;
		etplayer 		=   (ETPlayer)FindObjectOfType(typeof(ETPlayer));
		otherFlag		= 	true;
		firstshowflag 	= false;

		// Reports a screen name such as "Level3" for level 3 to the ad SDK's screen logging.
		GssAdSdk.MelrovikAds.logScreen("Level" + GlovalScripts.Gv_LevelNum);


		// Cleared so a target-complete state left by an earlier level does not carry into this
		// one.
		GlovalScripts.gloval_levelTargetOk = false;
		if(GlovalScripts.Gv_LevelNum == 0)
		{
			LevelTargetCount 		= 	5;
			lvSuccessflag 			= 	true;
			firstshowflag 			= 	true;
			levelsSuccesfalg =	true;
			Level_0.gameObject.SetActive(true);
			// The guide arrow's first target tag decides what it points at: "friendly" here and in
			// level 5, "Enemy" in levels 2, 6, 8 and 9. Levels that leave it untouched keep
			// whatever tag the arrow already holds.
			arrow.GetComponent<AILook>().TargetTag[0] = "friendly";
			// Car levels such as this one hide the plane and its controls and enable the car
			// controls, while plane levels do the reverse.
			ourPlane.gameObject.SetActive(false);
			jhaazcamera.gameObject.SetActive(false);
			jhazzcontrols.SetActive(false);
			carcontrols.SetActive(true);
			car.SetActive(true);
		}

		if(GlovalScripts.Gv_LevelNum == 1)
		{
			LevelTargetCount 		= 	3;
			lvSuccessflag 			= 	true;
			firstshowflag 			= 	true;
			levelsSuccesfalg =	true;
			// Level 1 hides the guide arrow; levels 8 and 9 set it active again.
			arrow.SetActive(false);
			Level_1.gameObject.SetActive(true);
			car.SetActive(false);
			ourPlane.gameObject.SetActive(true);
			jhaazcamera.gameObject.SetActive(false);
			jhazzcontrols.SetActive(true);
			carcontrols.SetActive(false);
		}

		if(GlovalScripts.Gv_LevelNum == 2)
		{
			LevelTargetCount 		= 	1;
			arrow.GetComponent<AILook>().TargetTag[0] = "Enemy";
			lvSuccessflag 			= 	true;
			firstshowflag 			= 	true;
			levelsSuccesfalg =	true;
			Level_2.gameObject.SetActive(true);
			ourPlane.gameObject.SetActive(false);
			jhaazcamera.gameObject.SetActive(false);
			jhazzcontrols.SetActive(false);
			carcontrols.SetActive(true);
			car.SetActive(true);
			// The spawn marker creatPos gets the same position and rotation as the vehicle so both
			// start aligned; levels 5 to 10 repeat this pairing.
			spawnpos = new Vector3(51, 4842.7f, -10);
			car.transform.position = spawnpos;
			creatPos.transform.position = spawnpos;
			car.transform.eulerAngles = new Vector3(0, -52.81476f, 0);
			creatPos.transform.eulerAngles = new Vector3(0, -52.81476f, 0);
		}

		if(GlovalScripts.Gv_LevelNum == 3)
		{
			LevelTargetCount 		= 	2;
			lvSuccessflag 			= 	true;
			firstshowflag 			= 	true;
			levelsSuccesfalg =	true;
			Level_3.gameObject.SetActive(true);
			car.SetActive(false);
			ourPlane.gameObject.SetActive(true);
			jhaazcamera.gameObject.SetActive(false);
			jhazzcontrols.SetActive(true);
			carcontrols.SetActive(false);
		}

		if(GlovalScripts.Gv_LevelNum == 4)
		{
			LevelTargetCount 		= 	3;
			lvSuccessflag 			= 	true;
			firstshowflag 			= 	true;
			levelsSuccesfalg =	true;
			Level_4.gameObject.SetActive(true);
			car.SetActive(false);
			ourPlane.gameObject.SetActive(true);
			jhaazcamera.gameObject.SetActive(false);
			jhazzcontrols.SetActive(true);
			carcontrols.SetActive(false);
		}

		if(GlovalScripts.Gv_LevelNum == 5)
		{
			LevelTargetCount 		= 	3;
			arrow.GetComponent<AILook>().TargetTag[0] = "friendly";
			lvSuccessflag 			= 	true;
			firstshowflag 			= 	true;
			levelsSuccesfalg =	true;
			Level_5.gameObject.SetActive(true);
			ourPlane.gameObject.SetActive(false);
			jhaazcamera.gameObject.SetActive(false);
			jhazzcontrols.SetActive(false);
			carcontrols.SetActive(true);
			car.SetActive(true);
			spawnpos = new Vector3(-616f, 4842.7f, 1571);
			car.transform.position = spawnpos;
			creatPos.transform.position = spawnpos;
			car.transform.eulerAngles = new Vector3(0, -52.81476f, 0);
			creatPos.transform.eulerAngles = new Vector3(0, -52.81476f, 0);
		}

		if(GlovalScripts.Gv_LevelNum == 6)
		{
			LevelTargetCount 		= 	3;
			arrow.GetComponent<AILook>().TargetTag[0] = "Enemy";
			lvSuccessflag 			= 	true;
			firstshowflag 			= 	true;
			levelsSuccesfalg =	true;
			Level_6.gameObject.SetActive(true);
			ourPlane.gameObject.SetActive(false);
			jhaazcamera.gameObject.SetActive(false);
			jhazzcontrols.SetActive(false);
			carcontrols.SetActive(true);
			car.SetActive(true);
			spawnpos = new Vector3(2859, 4842.7f, -1588f);
			car.transform.position = spawnpos;
			creatPos.transform.position = spawnpos;
			car.transform.eulerAngles = new Vector3(0, -52.81476f, 0);
			creatPos.transform.eulerAngles = new Vector3(0, -52.81476f, 0);
		}

		if(GlovalScripts.Gv_LevelNum == 7)
		{
			LevelTargetCount 		= 	5;
			lvSuccessflag 			= 	true;
			firstshowflag 			= 	true;
			levelsSuccesfalg =	true;
			Level_7.gameObject.SetActive(true);
			car.SetActive(false);
			ourPlane.gameObject.SetActive(true);
			jhaazcamera.gameObject.SetActive(false);
			jhazzcontrols.SetActive(true);
			carcontrols.SetActive(false);
			// Levels 7 and 8 share this spawn point and differ only in heading, -90 versus 90
			// degrees about the vertical axis.
			spawnpos = new Vector3(2215.7f,4843.1f,-1595.9f);
			ourPlane.transform.position = spawnpos;
			creatPos.transform.position = spawnpos;
			ourPlane.transform.eulerAngles = new Vector3(0, -90, 0);
			creatPos.transform.eulerAngles = new Vector3(0, -90, 0);
		}

		if(GlovalScripts.Gv_LevelNum == 8)
		{
			LevelTargetCount 		= 	4;
			lvSuccessflag 			= 	true;
			firstshowflag 			= 	true;
			levelsSuccesfalg =	true;
			arrow.SetActive(true);
			arrow.GetComponent<AILook>().TargetTag[0] = "Enemy";
			Level_8.gameObject.SetActive(true);
			car.SetActive(false);
			ourPlane.gameObject.SetActive(true);
			jhaazcamera.gameObject.SetActive(false);
			jhazzcontrols.SetActive(true);
			carcontrols.SetActive(false);
			spawnpos = new Vector3(2215.7f,4843.1f,-1595.9f);
			ourPlane.transform.position = spawnpos;
			creatPos.transform.position = spawnpos;
			ourPlane.transform.eulerAngles = new Vector3(0, 90f, 0);
			creatPos.transform.eulerAngles = new Vector3(0, 90f, 0);
		}

		if(GlovalScripts.Gv_LevelNum == 9)
		{
			LevelTargetCount 		= 	6;
			lvSuccessflag 			= 	true;
			firstshowflag 			= 	true;
			levelsSuccesfalg =	true;
			arrow.SetActive(true);
			arrow.GetComponent<AILook>().TargetTag[0] = "Enemy";
			Level_9.gameObject.SetActive(true);
			car.SetActive(false);
			ourPlane.gameObject.SetActive(true);
			jhaazcamera.gameObject.SetActive(false);
			jhazzcontrols.SetActive(true);
			carcontrols.SetActive(false);
			spawnpos = new Vector3(12297,2721,-2946);
			ourPlane.transform.position = spawnpos;
			creatPos.transform.position = spawnpos;
			ourPlane.transform.eulerAngles = new Vector3(0, 90f, 0);
			creatPos.transform.eulerAngles = new Vector3(0, 90f, 0);
			// Plays the plane Animator's "Raised" state at spawn. A speed slider value of 1 is at
			// or above the 0.2 threshold that Update checks, so the up_mark starts hidden.
			ourPlane.GetComponent<Animator>().Play("Raised");
			speedslider.value = 1;
		}

		if(GlovalScripts.Gv_LevelNum == 10)
		{
			LevelTargetCount 		= 	5;
			lvSuccessflag 			= 	true;
			firstshowflag 			= 	true;
			levelsSuccesfalg =	true;
			// Levels 10 and 11 switch from scene1 to scene2, level 12 turns both off, and levels
			// 13 and 14 keep scene1 on. Each of these levels also turns Level_0 off explicitly.
			scene1.SetActive(false);
			scene2.SetActive(true);
			Level_10.gameObject.SetActive(true);
			Level_0.gameObject.SetActive(false);
			// skyboxes needs at least four entries, because levels 10 to 12 use index 3 and levels
			// 13 and 14 use index 2.
			RenderSettings.skybox 	= skyboxes[3];
			spawnpos = new Vector3(11019.3f,159.2f,-2086.8f);
			ourPlane.transform.position = spawnpos;
			creatPos.transform.position = spawnpos;
			ourPlane.transform.eulerAngles = new Vector3(0, -52.81476f, 0);
			creatPos.transform.eulerAngles = new Vector3(0, -52.81476f, 0);
		}

		if(GlovalScripts.Gv_LevelNum == 11)
		{
			LevelTargetCount 		= 	5;
			lvSuccessflag 			= 	true;
			firstshowflag 			= 	true;
			levelsSuccesfalg =	true;
			scene1.SetActive(false);
			scene2.SetActive(true);
			Level_11.gameObject.SetActive(true);
			Level_0.gameObject.SetActive(false);
			RenderSettings.skybox 	= skyboxes[3];
			ourPlane.gameObject.SetActive(false);
			jhaazcamera.gameObject.SetActive(false);
			jhazzcontrols.SetActive(false);
			carcontrols.SetActive(true);
		}

		if(GlovalScripts.Gv_LevelNum == 12)
		{
			LevelTargetCount 		= 	5;
			lvSuccessflag 			= 	true;
			firstshowflag 			= 	true;
			levelsSuccesfalg =	true;
			Level_12.gameObject.SetActive(true);
			Level_0.gameObject.SetActive(false);
			RenderSettings.skybox 	= skyboxes[3];
			ourPlane.gameObject.SetActive(false);
			jhaazcamera.gameObject.SetActive(false);
			jhazzcontrols.SetActive(false);
			carcontrols.SetActive(true);
			scene1.SetActive(false);
			scene2.SetActive(false);
		}
		if(GlovalScripts.Gv_LevelNum == 13)
		{
			LevelTargetCount 		= 	6;
			firstshowflag 			= 	true;
			lvSuccessflag 			= 	true;
			levelsSuccesfalg =	true;
			scene1.SetActive(true);
			scene2.SetActive(false);
			rain.SetActive(true);
			// Starts the self-repeating lightning coroutine alongside the rain, which levels 13
			// and 14 both enable.
			StartCoroutine(lightningeffect());
			Level_13.gameObject.SetActive(true);
			Level_0.gameObject.SetActive(false);
			RenderSettings.skybox 	= skyboxes[2];
		}

		if(GlovalScripts.Gv_LevelNum == 14)
		{
			LevelTargetCount 		= 	7;
			firstshowflag 			= 	true;
			lvSuccessflag 			= 	true;
			levelsSuccesfalg =	true;
			scene1.SetActive(true);
			scene2.SetActive(false);
			rain.SetActive(true);
			StartCoroutine(lightningeffect());
			Level_14.gameObject.SetActive(true);
			Level_0.gameObject.SetActive(false);
			RenderSettings.skybox 	= skyboxes[2];
		}

		// Captured after the level block so the slider ratio in Update starts at 1; for example,
		// level 4 begins at 3 of 3 and the Total text reads "3".
		levelenemycount = LevelTargetCount;
		Total.text = LevelTargetCount.ToString();
		enemy.text = enemydestroy.ToString();
	}

	/// <summary>
	/// Waits 3 s, then hides the object named convey_lable_destroy. GameObject.Find only returns
	/// active objects, so if that object is already inactive or absent nothing happens.
	/// </summary>
	public IEnumerator cabledestroy()
	{
		yield return new WaitForSeconds(3);
		if(GameObject.Find("convey_lable_destroy"))
		{
			GameObject.Find("convey_lable_destroy").SetActive(false);
		}
	}

	/// <summary>
	/// Waits 4 s, then destroys the allow object outright rather than deactivating it.
	/// </summary>
	public IEnumerator show()
	{
		yield return new WaitForSeconds(4);
		Destroy(allow);
	}

	/// <summary>
	/// Shows the allow object and lets show remove it four seconds later.
	/// </summary>
	public void allowshow()
	{
		allow.SetActive(true);
		StartCoroutine(show());
		Debug.Log("allowshow");
	}

	/// <summary>
	/// Plays both lightning animations, waits, then starts a fresh copy of itself, so it repeats
	/// until coroutines on this object stop. The integer overload of Random.Range excludes its
	/// upper bound, so each wait is a whole 5 to 9 s.
	/// </summary>
	public IEnumerator lightningeffect()
	{
		lightning1.Play();
		lightning2.Play();
		yield return new WaitForSeconds(UnityEngine.Random.Range(5,10));
		StartCoroutine(lightningeffect());
	}


	/// <summary>
	/// Game-over sequence, started once by Update when carrierdestroyflag is set. After 5 s it
	/// clears the flag, hides both the destroyed and the didn't-kill panels, and calls GameOver on
	/// the GameManager found on OtherController.
	/// </summary>
	public IEnumerator destroyinoke()
	{
		yield return new WaitForSeconds(5);
		carrierdestroyflag = false;
		didntkillenemies.SetActive(false);
		destroyshow.SetActive(false);
		// Requires an active object named OtherController that carries a GameManager, because
		// GameObject.Find returns null otherwise.
		GameObject.Find("OtherController").GetComponent<GameManager>().GameOver();
	}

	/// <summary>
	/// The per-frame steps run in a fixed order: carrier check, speed hint, kill consumption,
	/// message timer, per-level messages, then pause, slider and audio. Consuming the kill before
	/// the timer matters, because setting otherFlag there reopens the panel in the same frame the
	/// count changes.
	/// </summary>
	private void Update () 
	{
		// While the carrier-destroyed flag is up, the destroyed panel is shown only if the "didn't
		// kill enemies" panel is not already visible, so the two never overlap. The game-over
		// countdown starts only on the first such frame, while tscale is still false.
		if(carrierdestroyflag)
		{
			if(!didntkillenemies.activeSelf) destroyshow.SetActive(true);
			if(!tscale) StartCoroutine(destroyinoke());
			tscale = true;
		}

		// Low-speed hint: below 0.2 the up_mark shows only while showflag is set. At 0.2 or more
		// the flag is dropped and the mark hidden, so the hint must be raised again elsewhere
		// after each speed-up.
		if(speedslider.value < 0.2f)
		{
			if(showflag) 
				up_mark.gameObject.SetActive(true);
		}
		else
		{
			showflag = false;
			up_mark.gameObject.SetActive(false);
		}

		// Consumes one global destroy event per frame. The flag is cleared after counting, so
		// several kills that raise it within one frame count as one.
		if(GlovalScripts.Denstorny_flag == true)
		{
			otherFlag = true;
			LevelTargetCount = LevelTargetCount - 1;
			enemydestroy++;
			enemy.text = enemydestroy.ToString();
			GlovalScripts.Denstorny_flag =false;

		}

		if(GlovalScripts.landdingfindFlag &&  GlovalScripts.LanddingSuccesFlag)
		{
			otherLabel.gameObject.SetActive(false);
		}	

		// While otherFlag is set, the panel is shown and textChangeFlag enables the message block
		// below. When firstOthershowtime drops below zero, both flags fall in the same frame, so
		// the message block is skipped from then on.
		if(otherFlag == true)
		{
			otherSprit.gameObject.SetActive(true);
			textChangeFlag 		= 	true;
			firstOthershowtime = firstOthershowtime - Time.deltaTime;
			if(firstOthershowtime < 0)
			{
				otherFlag =false;
				firstOthershowtime = 6f;
				otherSprit.gameObject.SetActive(false);
				textChangeFlag = false;
			}
		}

		// Runs only while the panel is open. Each level writes its intro once through
		// firstshowflag, then text chosen by the remaining LevelTargetCount. Setting otherFlag
		// here does not lengthen an open panel; only the completion branches do that, by refilling
		// firstOthershowtime.
		if(textChangeFlag == true)
				
		{
			if(GlovalScripts.Gv_LevelNum == 0)
			{


				if(firstshowflag)
				{
					otherLabel.text		= 	"Follow The Arrow. Go To The Big Road To Fly Your Car";
					otherFlag = true;
					firstshowflag =	false;

				}

				// Needs both lvSuccessflag and levelsSuccesfalg false. Start sets both true and
				// this class clears only lvSuccessflag, in the completion branch, so this text
				// needs levelsSuccesfalg cleared from outside.
				if(LevelTargetCount == 2 && !lvSuccessflag && !levelsSuccesfalg)
				{
					otherLabel.text		= 	"Perfect. Now Destroy Other Buoys";
					otherFlag = true;

				}

				if(LevelTargetCount == 1)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				// Same flag requirement as the count-2 case above; when it is met, this branch
				// also activates r1.
				if(LevelTargetCount == 0 && !lvSuccessflag && !levelsSuccesfalg)		
				{
					r1.SetActive(true);
					Debug.Log("taget = 0 lev = false ");
					otherLabel.text		= 	"Perfect Now Passed through another ring near your Carrier Ship!";
					otherFlag = true;
				}
					
				// Completion branch, with the same shape in each level that has one. While it
				// runs, lvshowtime counts down from 2 s and firstOthershowtime is held at 3, so
				// the panel stays open. Once lvshowtime goes negative, lvSuccessflag drops, the
				// branch stops, and the panel closes about 3 s later. The branch also shows the
				// parking markers and raises show_label_flag.
				if(levelsSuccesfalg && LevelTargetCount == 0 && lvSuccessflag)
				{
					lvshowtime 	= 	lvshowtime	- Time.deltaTime;
					if(lvshowtime < 0)
					{
						lvSuccessflag		= 	false;
					}
					parkking_up.gameObject.SetActive(true);
					parkking_down.gameObject.SetActive(true);
					otherFlag = true;
					otherLabel.text 		= 		" Nice. Now land it on the Base Runway.";
					firstOthershowtime = 3f;
					GlovalScripts.show_label_flag = true;
				}
			}


			if(GlovalScripts.Gv_LevelNum == 1)
			{

				if(firstshowflag)
				{
					otherLabel.text		= 	"Fly Through The Rings And Than Destroy The Cars.";
					otherFlag = true;
					firstshowflag =	false;

				}

				if(LevelTargetCount == 2)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 1)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;
				}

				if(levelsSuccesfalg && LevelTargetCount == 0 && lvSuccessflag)
				{
					lvshowtime 	= 	lvshowtime	- Time.deltaTime;
					if(lvshowtime < 0)
					{
						lvSuccessflag		= 	false;
					}
					parkking_up.gameObject.SetActive(true);
					parkking_down.gameObject.SetActive(true);
					otherFlag = true;
					otherLabel.text 		= 		"Perfect Now Land The Plane On The Road";
					firstOthershowtime = 3f;
					GlovalScripts.show_label_flag = true;
				}
			}


			if(GlovalScripts.Gv_LevelNum == 2)
			{

				if(firstshowflag)
				{
					otherLabel.text		= 	"Fly Through The Rings And Than Destroy The Cars.";
					otherFlag = true;
					firstshowflag =	false;

				}

				if(LevelTargetCount == 2)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 1)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}	

				if(levelsSuccesfalg && LevelTargetCount == 0 && lvSuccessflag)
				{
					lvshowtime 	= 	lvshowtime	- Time.deltaTime;
					if(lvshowtime < 0)
					{
						lvSuccessflag		= 	false;
					}
					parkking_up.gameObject.SetActive(true);
					parkking_down.gameObject.SetActive(true);
					otherFlag = true;
					otherLabel.text 		= 		"Great You Have Killed The Terrorist";
					firstOthershowtime = 3f;
					GlovalScripts.show_label_flag = true;
				}

			}


			if(GlovalScripts.Gv_LevelNum == 3)
			{

				if(firstshowflag)
				{
					otherLabel.text		= 	"Find Two Terrorist Car And Destroy Them";
					otherFlag = true;
					firstshowflag =	false;

				}

				// The zero-count completion check is chained with else after the count-1 check.
				// The count cannot be both values, so this behaves the same as separate ifs.
				if(LevelTargetCount == 1)
				{
					otherLabel.text		= 	"Now Find The Other Car";
					otherFlag = true;

				}


				else if(levelsSuccesfalg && LevelTargetCount == 0 && lvSuccessflag)
				{
					lvshowtime 	= 	lvshowtime	- Time.deltaTime;
					if(lvshowtime < 0)
					{
						lvSuccessflag		= 	false;
					}
					parkking_up.gameObject.SetActive(true);
					parkking_down.gameObject.SetActive(true);
					otherFlag = true;
					otherLabel.text 		= 		"Great You Have Killed The Terrorist. Now Land The Car!";
					firstOthershowtime = 3f;
					GlovalScripts.show_label_flag = true;
				}

			}
		
			// From this level on, the intro branches do not set otherFlag; the panel is already
			// open because Start sets otherFlag.
			if(GlovalScripts.Gv_LevelNum == 4)
			{

				if(firstshowflag)
				{
					otherLabel.text		= 	"Terrorist Are Hiding at the roof tops of Buildings. Kill Them!";
					firstshowflag =	false;

				}

				if(LevelTargetCount == 2)
				{
					otherLabel.text		= 	"Great Now Find And Destroy Another Two Cars!";
					otherFlag = true;

				}

				if(LevelTargetCount == 1)
				{
					otherLabel.text		= 	"Only One Car Left Destroy It!";
					otherFlag = true;

				}

				if(levelsSuccesfalg && LevelTargetCount == 0 && lvSuccessflag)
				{
					lvshowtime 	= 	lvshowtime	- Time.deltaTime;
					if(lvshowtime < 0)
					{
						lvSuccessflag		= 	false;
					}
					parkking_up.gameObject.SetActive(true);
					parkking_down.gameObject.SetActive(true);
					otherFlag = true;
					otherLabel.text 		= 		"Great You Have Killed All Terrorist. Now Land The Car!";
					firstOthershowtime = 3f;
					GlovalScripts.show_label_flag = true;
				}
			}


			if(GlovalScripts.Gv_LevelNum == 5)
			{

				if(firstshowflag)
				{
					otherLabel.text		= 	"Find The Terrorist And Kill Them. They Are Destroying The Building!";
					firstshowflag =	false;

				}

				if(LevelTargetCount == 2)
				{
					otherLabel.text		= 	"Only Two Cars Left!";
					otherFlag = true;

				}

				if(LevelTargetCount == 1)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(levelsSuccesfalg && LevelTargetCount == 0 && lvSuccessflag)
				{
					lvshowtime 	= 	lvshowtime	- Time.deltaTime;
					if(lvshowtime < 0)
					{
						lvSuccessflag		= 	false;
					}
					parkking_up.gameObject.SetActive(true);
					parkking_down.gameObject.SetActive(true);
					otherFlag = true;
					otherLabel.text 		= 		"Great You Have Killed All Terrorist";
					firstOthershowtime = 3f;
					GlovalScripts.show_label_flag = true;
				}
			}
	
			if(GlovalScripts.Gv_LevelNum == 6)
			{

				if(firstshowflag)
				{
					otherLabel.text		= 	"Destroy The suspicious vehicles, driving in the City!";
					firstshowflag =	false;

				}

				if(LevelTargetCount == 2)
				{
					otherLabel.text		= 	"Two Cars Are Still Running Destroy Them!";
					otherFlag = true;

				}

				if(LevelTargetCount == 1)
				{
					otherLabel.text		= 	"Destroy The Last Car!";
					otherFlag = true;

				}

				if(levelsSuccesfalg && LevelTargetCount == 0 && lvSuccessflag)
				{
					lvshowtime 	= 	lvshowtime	- Time.deltaTime;
					if(lvshowtime < 0)
					{
						lvSuccessflag		= 	false;
					}
					parkking_up.gameObject.SetActive(true);
					parkking_down.gameObject.SetActive(true);
					otherFlag = true;
					otherLabel.text 		= 		"Great You Have Destroyed All The Cars";
					firstOthershowtime = 3f;
					GlovalScripts.show_label_flag = true;
				}
			}



			if(GlovalScripts.Gv_LevelNum == 7)
			{

				if(firstshowflag)
				{
					otherLabel.text		= 	"Destroy All The Cars Creating Chaos in the City!";
					firstshowflag =	false;

				}

				if(LevelTargetCount == 4)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 3)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 2)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 1)
				{
					otherLabel.text		= 	"Only Last Car Remaining Destroy It!";
					otherFlag = true;

				}
				if(levelsSuccesfalg && LevelTargetCount == 0 && lvSuccessflag)
				{
					lvshowtime 	= 	lvshowtime	- Time.deltaTime;
					if(lvshowtime < 0)
					{
						lvSuccessflag		= 	false;
					}
					parkking_up.gameObject.SetActive(true);
					parkking_down.gameObject.SetActive(true);
					otherFlag = true;
					otherLabel.text 		= 		"Great You Have Destroyed All The Cars. Now Land Your Car On any Roads!";
					firstOthershowtime = 3f;
					GlovalScripts.show_label_flag = true;
				}
			}

			if(GlovalScripts.Gv_LevelNum == 8)
			{

				if(firstshowflag)
				{
					otherLabel.text		= 	 "An Unidentified Ship is coming. Go To the Sea And Destroy It";
					firstshowflag =	false;

				}

				if(LevelTargetCount == 3)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 2)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 1)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}


				if(levelsSuccesfalg && LevelTargetCount == 0 && lvSuccessflag)
				{
					lvshowtime 	= 	lvshowtime	- Time.deltaTime;
					if(lvshowtime < 0)
					{
						lvSuccessflag		= 	false;
					}
					parkking_up.gameObject.SetActive(true);
					parkking_down.gameObject.SetActive(true);
					otherFlag = true;
					// On completion, level 8 also raises GlovalScripts.landingBoxFlag.
					GlovalScripts.landingBoxFlag  = true;
					otherLabel.text 		= 		"Great! Mission Complete!";
					firstOthershowtime = 3f;
					GlovalScripts.show_label_flag = true;
				}
			}

			if(GlovalScripts.Gv_LevelNum == 9)
			{

				if(firstshowflag)
				{
					otherLabel.text		= 	"Kill The Enemies And Return to Your City!";
					firstshowflag =	false;

				}

				if(LevelTargetCount == 5)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 4)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 3)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}
				if(LevelTargetCount == 2)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 1)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(levelsSuccesfalg && LevelTargetCount == 0 && lvSuccessflag)
				{
					lvshowtime 	= 	lvshowtime	- Time.deltaTime;
					if(lvshowtime < 0)
					{
						lvSuccessflag		= 	false;
					}
					parkking_up.gameObject.SetActive(true);
					parkking_down.gameObject.SetActive(true);
					otherFlag = true;
					otherLabel.text 		= 		"Mission Complete. Now Land Your Car!";
					firstOthershowtime = 3f;
					GlovalScripts.show_label_flag = true;
				}
			}


			if(GlovalScripts.Gv_LevelNum == 10)
			{

				if(firstshowflag)
				{
					otherLabel.text		= 	"Fly Your Jet And Destroy The Enemies";
					firstshowflag =	false;

				}

				if(LevelTargetCount == 4)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 3)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 2)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 1)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}
				else if(levelsSuccesfalg && LevelTargetCount == 0 && lvSuccessflag)
				{
					lvshowtime 	= 	lvshowtime	- Time.deltaTime;
					if(lvshowtime < 0)
					{
						lvSuccessflag		= 	false;
					}
					// Level 10's completion enables the first newland object instead of the
					// parking markers, so newland needs at least one entry.
					newland[0].SetActive(true);
					otherFlag = true;
					otherLabel.text 		= 		" Nice. Now land it on the Base Runway.";
					firstOthershowtime = 3f;
					GlovalScripts.show_label_flag = true;
				}
			}

			// Levels 11 and 12 have no completion branch here, so reaching zero targets neither
			// shows landing markers nor sets show_label_flag from this class.
			if(GlovalScripts.Gv_LevelNum == 11)
			{

				if(firstshowflag)
				{
					otherLabel.text		= 	"Protect the Convey. Drive To Base!";
					firstshowflag =	false;

				}

				if(LevelTargetCount == 4)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 3)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 2)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 1)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}
			}

			if(GlovalScripts.Gv_LevelNum == 12)
			{

				if(firstshowflag)
				{
					otherLabel.text		= 	"Drive The Convey To The Base Safely!";
					firstshowflag =	false;

				}

				if(LevelTargetCount == 4)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 3)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 2)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 1)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}
			}
			if(GlovalScripts.Gv_LevelNum == 13)
			{

				if(firstshowflag)
				{
					otherLabel.text		= 	"Destroy The Convey and Enemy Ships!";
					firstshowflag =	false;

				}

				if(LevelTargetCount == 5)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 4)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 3)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 2)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 1)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}
				else if(levelsSuccesfalg && LevelTargetCount == 0 && lvSuccessflag)
				{
					lvshowtime 	= 	lvshowtime	- Time.deltaTime;
					if(lvshowtime < 0)
					{
						lvSuccessflag		= 	false;
					}
					parkking_up.gameObject.SetActive(true);
					parkking_down.gameObject.SetActive(true);
					otherFlag = true;
					otherLabel.text 		= 		" Nice. Now land it on the Base Runway.";
					firstOthershowtime = 3f;
					GlovalScripts.show_label_flag = true;
				}
			}

			if(GlovalScripts.Gv_LevelNum == 14)
			{

				if(firstshowflag)
				{
					otherLabel.text		= 	"Destroy the Convey before it reach the base!";
					firstshowflag =	false;

				}

				if(LevelTargetCount == 6)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 5)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 4)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 3)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 2)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}

				if(LevelTargetCount == 1)
				{
					otherLabel.text		= 	string.Empty;
					otherFlag = true;

				}
				else if(levelsSuccesfalg && LevelTargetCount == 0 && lvSuccessflag)
				{
					lvshowtime 	= 	lvshowtime	- Time.deltaTime;
					if(lvshowtime < 0)
					{
						lvSuccessflag		= 	false;
					}
					parkking_up.gameObject.SetActive(true);
					parkking_down.gameObject.SetActive(true);
					otherFlag = true;
					otherLabel.text 		= 		" Nice. Now land it on the Base Runway.";
					firstOthershowtime = 3f;
					GlovalScripts.show_label_flag = true;
				}
			}

		}



		// While GlovalScripts.Levelsuccesflag is set, the label is hidden and Time.timeScale is
		// forced to 0 every frame. Anything that resumes time must therefore clear the flag first.
		// With a zero timeScale, Time.deltaTime is 0, so the timers above stop.
		if(GlovalScripts.Levelsuccesflag)
		{
			otherLabel.gameObject.SetActive(false);
			Time.timeScale = 0;
		}

		// Fraction of targets left; for example, level 7 after two kills gives 3 / 5 = 0.6.
		// LevelTargetCount is a float, so the division is not truncated to an integer.
		enemyleft.value 		= 	LevelTargetCount     / levelenemycount;
		// The audio pause is set again every frame from the global sound setting, so a change to
		// GlovalScripts.soundBool takes effect on the next frame.
		if(!GlovalScripts.soundBool)
		{
			AudioListener.pause = true;
		}
		else
		{
			AudioListener.pause = false;
		}
	}
}
