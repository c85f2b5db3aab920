/*
 * Sets up one arena round at scene start from the level index in the "LevelSelected" preference.
 * Start hides every rock set and copies the index into "levelno", so that SoundSystem.Continue can
 * compare it with HighestLevelCount. It then picks a bull skin on a shared material and runs the
 * one matching block out of twenty, for levels 0 to 19. That block sets the instruction text, the
 * timer length, the active bulls and clowns, the rock sets, both bull scripts' stoppingtime and
 * Startingtime, and whether the two target scripts run. An index outside 0-19 gets only a skin.
 */
using UnityEngine;

public class LevelController : MonoBehaviour {

	/// <summary>
	/// Its timeLeft is set in seconds and matches the number written into the instruction text in
	/// every level.
	/// </summary>
	public TimerScript timer ;
	public GameObject Player ;

	public GameObject Enemybull1 ;
	public GameObject Enemybull2 ;
	public GameObject Enemybull1control ;
	public GameObject Enemybull2control ;

	public GameObject clown1 ;
	public GameObject clown2 ;
	public GameObject InGameUI ;
	/// <summary>
	/// The levels use indices 0 to 4, so this array needs at least five entries.
	/// </summary>
	public GameObject[] RockSet;
	/// <summary>
	/// Setting mainTexture here changes every renderer that shares this material.
	/// </summary>
	public Material bullmaterial;
	public Texture bull1;
	public Texture bull2;
	public Texture bull3;
	public Texture bull4;

	/// <summary>
	/// Both scripts are set in every level, including levels 0-15 where Enemybull2 is inactive.
	/// </summary>
	public BullAnimChange bull1script;
	public BullAnimChange bull2script;

	public int levelnum;

	/// <summary>
	/// A private copy of "levelno", used only to pick the skin; the level blocks read the
	/// preference again.
	/// </summary>
	int levelno;
	public TargetchangeScript target;
	public UILabel Instructionlabel;
	public TargetexchangeScript targetexchange;
	public TargetchangeScript targetchange;

	void Start () {
		// Starts with all rocks hidden, so only the sets that the level block turns on appear.
		for(int i=0;i<RockSet.Length;i++)
		{
			RockSet[i].SetActive(false);
		}

		levelnum = PlayerPrefs.GetInt ("LevelSelected");
		PlayerPrefs.SetInt ("levelno", levelnum);
		// This reads back the value just written, so levelno equals levelnum.
		levelno = PlayerPrefs.GetInt ("levelno");
		Debug.Log (levelno+"levelno");
		// Skin bands: 0-4 use bull1, 5-9 bull2, 10-14 bull3, 15-19 bull4.
		if (levelno < 5) {
			Debug.Log ("bull");
			bullmaterial.mainTexture = bull1 ;
		}
		// Turning both target scripts off here for levels 5-14 has no lasting effect on its own,
		// because every level block below runs later and sets both again. For example, level 7
		// ends with targetchange on and targetexchange off.
		if (levelno > 4 && levelno <= 9) {
			bullmaterial.mainTexture = bull2 ;
			targetchange.enabled = false;

			targetexchange.enabled = false;

		}
		
		if (levelno > 9 && levelno <= 14) {
			bullmaterial.mainTexture = bull3 ;

			targetchange.enabled = false;
			targetexchange.enabled = false;

		}if (levelno > 14) {
			bullmaterial.mainTexture = bull4 ;
			
		}

	// Only level 0 disables target and activates the timer object; the other blocks leave both as
	// the scene has them.
	if (PlayerPrefs.GetInt ("levelno") == 0) {
		Instructionlabel.text="Survive 30 secs in the Arena";
			target.enabled = false;
		timer.gameObject.SetActive (true);
		// Player and Enemybull1 are set active in every level.
		Player.SetActive (true);
		Enemybull1.SetActive (true);
		Enemybull2.SetActive (false);
		clown1.SetActive (false);
		clown2.SetActive (false);
		timer.timeLeft = 30;
		// Bull timing rises in steps: stoppingtime/Startingtime is 5/3 for levels 0-3, 6/2 for
		// 4-7, 7/1 for 8-11 and 8/1 for 12-19.
		bull1script.stoppingtime=5f;
		bull1script.Startingtime=3f;
		
		bull2script.stoppingtime=5f;
		bull2script.Startingtime=3f;
		// targetchange is off only in levels 0 and 1; every later block turns it on.
		targetchange.enabled = false;
		targetexchange.enabled = false;
	}


	if (PlayerPrefs.GetInt ("levelno") == 1) {
		Instructionlabel.text="Survive 45 secs in the Arena";
		
		Player.SetActive (true);
		Enemybull1.SetActive (true);
		Enemybull2.SetActive (false);
		clown1.SetActive (false);
		clown2.SetActive (false);
		// The timer cycles through 30, 45, 60 and 75 every four levels, so level 5 gets 45 and
		// level 14 gets 60.
		timer.timeLeft = 45;
		bull1script.stoppingtime=5f;
		bull1script.Startingtime=3f;
		
		bull2script.stoppingtime=5f;
		bull2script.Startingtime=3f;
		targetchange.enabled = false;
		targetexchange.enabled = false;
	}
		
		
		if (PlayerPrefs.GetInt ("levelno") == 2) {
					Instructionlabel.text="Survive 60 secs in the Arena";

				Player.SetActive (true);
				Enemybull1.SetActive (true);
				Enemybull2.SetActive (false);
				// clown1 appears from level 2 onward; clown2 is inactive in every level.
				clown1.SetActive (true);
				clown2.SetActive (false);
				timer.timeLeft = 60;
				bull1script.stoppingtime=5f;
				bull1script.Startingtime=3f;
			
			bull2script.stoppingtime=5f;
			bull2script.Startingtime=3f;

			targetchange.enabled = true;
			targetexchange.enabled = false;
		}

		if (PlayerPrefs.GetInt ("levelno") == 3) {
					Instructionlabel.text="Survive 75 secs in the Arena";

				Player.SetActive (true);
				Enemybull1.SetActive (true);
				Enemybull2.SetActive (false);
				clown1.SetActive (true);
				clown2.SetActive (false);
				timer.timeLeft = 75;
				bull1script.stoppingtime=5f;
				bull1script.Startingtime=3f;
			
			bull2script.stoppingtime=5f;
			bull2script.Startingtime=3f;
			
			targetchange.enabled = true;
			targetexchange.enabled = false;
		}
		if (PlayerPrefs.GetInt ("levelno") == 4) {

			Instructionlabel.text=" Faster Bull Came...Survive 30 secs in the Arena";
			// This is the first level with rocks. Each level from 4 onward turns on at least one
			// set, with levels 4 to 7 using indices 0 to 3 in order.
			RockSet[0].SetActive(true);
				Player.SetActive (true);
				Enemybull1.SetActive (true);
				Enemybull2.SetActive (false);
				clown1.SetActive (true);
				clown2.SetActive (false);

			timer.timeLeft = 30;
			bull1script.stoppingtime=6f;
			bull1script.Startingtime=2f;
			
			bull2script.stoppingtime=6f;
			bull2script.Startingtime=2f;

			targetchange.enabled = true;
			targetexchange.enabled = false;
		}

		if (PlayerPrefs.GetInt ("levelno") == 5) {

					Instructionlabel.text="Survive 45 secs in the Arena";
			// Only level 5 also turns on the TargetchangeScript looked up on Enemybull1control, in
			// addition to the targetchange field.
			Enemybull1control.GetComponent<TargetchangeScript>().enabled=true;
			RockSet[1].SetActive(true);
				Player.SetActive (true);
				Enemybull1.SetActive (true);
				Enemybull2.SetActive (false);
				clown1.SetActive (true);
				clown2.SetActive (false);

			timer.timeLeft = 45;
			bull1script.stoppingtime=6f;
			bull1script.Startingtime=2f;
			
			bull2script.stoppingtime=6f;
			bull2script.Startingtime=2f;

			targetchange.enabled = true;
			targetexchange.enabled = false;
		}

		if (PlayerPrefs.GetInt ("levelno") == 6) {

					Instructionlabel.text="Survive 60 secs in the Arena";
			RockSet[2].SetActive(true);
			Player.SetActive (true);
			Enemybull1.SetActive (true);
			Enemybull2.SetActive (false);
			clown1.SetActive (true);
			clown2.SetActive (false);
			
			timer.timeLeft = 60;
			bull1script.stoppingtime=6f;
			bull1script.Startingtime=2f;
			
			bull2script.stoppingtime=6f;
			bull2script.Startingtime=2f;
			
			targetchange.enabled = true;
			targetexchange.enabled = false;
		}

		if (PlayerPrefs.GetInt ("levelno") == 7) {

					Instructionlabel.text="Survive 75 secs in the Arena";
			RockSet[3].SetActive(true);
			Player.SetActive (true);
			Enemybull1.SetActive (true);
			Enemybull2.SetActive (false);
			clown1.SetActive (true);
			clown2.SetActive (false);
			
			timer.timeLeft = 75;
			bull1script.stoppingtime=6f;
			bull1script.Startingtime=2f;
			
			bull2script.stoppingtime=6f;
			bull2script.Startingtime=2f;
			
			targetchange.enabled = true;
			targetexchange.enabled = false;
		}
		if (PlayerPrefs.GetInt ("levelno") == 8) {

			Instructionlabel.text=" Faster Bull Came...Survive 30 secs in the Arena";
			
			// Later levels reuse rock sets: 8 and 14 use set 2, 9, 15 and 17 use set 3, 10, 11, 18
			// and 19 use set 4, 12 uses set 0 and 13 uses set 1.
			RockSet[2].SetActive(true);
			
			Player.SetActive (true);
				Enemybull1.SetActive (true);
				Enemybull2.SetActive (false);
				clown1.SetActive (true);
				clown2.SetActive (false);
				
				timer.timeLeft = 30;
			// Levels 4, 8 and 12 carry the "Faster Bull" text, and each starts a new timing step;
			// here it is 7/1.
			bull1script.stoppingtime=7f;
			bull1script.Startingtime=1f;
			
			bull2script.stoppingtime=7f;
			bull2script.Startingtime=1f;
			
			targetchange.enabled = true;
			targetexchange.enabled = false;

		}

		if (PlayerPrefs.GetInt ("levelno") == 9) {

					Instructionlabel.text="Survive 45 secs in the Arena";
			RockSet[3].SetActive(true);
			Player.SetActive (true);
				Enemybull1.SetActive (true);
				Enemybull2.SetActive (false);
				clown1.SetActive (true);
				clown2.SetActive (false);
				
				timer.timeLeft = 45;
			bull1script.stoppingtime=7f;
			bull1script.Startingtime=1f;
			
			bull2script.stoppingtime=7f;
			bull2script.Startingtime=1f;
			
			targetchange.enabled = true;
			targetexchange.enabled = false;
		}

		if (PlayerPrefs.GetInt ("levelno") == 10) {

					Instructionlabel.text="Survive 60 secs in the Arena";
			
			RockSet[4].SetActive(true);
			Player.SetActive (true);
				Enemybull1.SetActive (true);
				Enemybull2.SetActive (false);
				clown1.SetActive (true);
				clown2.SetActive (false);
				timer.timeLeft = 60;
			bull1script.stoppingtime=7f;
			bull1script.Startingtime=1f;
			
			bull2script.stoppingtime=7f;
			bull2script.Startingtime=1f;
			
			targetchange.enabled = true;
			targetexchange.enabled = false;
		}

		if (PlayerPrefs.GetInt ("levelno") == 11) {
			Instructionlabel.text="Survive 75 secs in the Arena";	
		
			RockSet[4].SetActive(true);

			Player.SetActive (true);
				Enemybull1.SetActive (true);
				Enemybull2.SetActive (false);
				clown1.SetActive (true);
				clown2.SetActive (false);
				
				timer.timeLeft = 75;

			bull1script.stoppingtime=7f;
			bull1script.Startingtime=1f;
			
			bull2script.stoppingtime=7f;
			bull2script.Startingtime=1f;
			
			targetchange.enabled = true;
			targetexchange.enabled = false;
		}
		
		if (PlayerPrefs.GetInt ("levelno") == 12) {
			Instructionlabel.text=" Faster Bull Came....Survive 30 secs in the Arena";
			
			RockSet[0].SetActive(true);
			
			Player.SetActive (true);
				Enemybull1.SetActive (true);
				Enemybull2.SetActive (false);
				clown1.SetActive (true);
				clown2.SetActive (false);
				
				timer.timeLeft = 30;
			bull1script.stoppingtime=8f;
			bull1script.Startingtime=1f;
			
			bull2script.stoppingtime=8f;
			bull2script.Startingtime=1f;
			
			targetchange.enabled = true;
			targetexchange.enabled = false;
			
		}
		
		if (PlayerPrefs.GetInt ("levelno") == 13) {

					Instructionlabel.text="Survive 45 secs in the Arena";
			
			RockSet[1].SetActive(true);
			Player.SetActive (true);
				Enemybull1.SetActive (true);
				Enemybull2.SetActive (false);
				clown1.SetActive (true);
				clown2.SetActive (false);
				
				timer.timeLeft = 45;
			bull1script.stoppingtime=8f;
			bull1script.Startingtime=1f;
			
			bull2script.stoppingtime=8f;
			bull2script.Startingtime=1f;
			
			targetchange.enabled = true;
			targetexchange.enabled = false;
		}
		
		if (PlayerPrefs.GetInt ("levelno") == 14) {
			Instructionlabel.text="Survive 60 secs in the Arena";
			
			RockSet[2].SetActive(true);
			Player.SetActive (true);
				Enemybull1.SetActive (true);
				Enemybull2.SetActive (false);
				clown1.SetActive (true);
				clown2.SetActive (false);
				timer.timeLeft = 60;
			bull1script.stoppingtime=8f;
			bull1script.Startingtime=1f;
			
			bull2script.stoppingtime=8f;
			bull2script.Startingtime=1f;
			
			targetchange.enabled = true;
			targetexchange.enabled = false;
		}
		
		if (PlayerPrefs.GetInt ("levelno") == 15) {
			Instructionlabel.text="Survive 75 secs in the Arena";
			RockSet[3].SetActive(true);
			Player.SetActive (true);
				Enemybull1.SetActive (true);
				Enemybull2.SetActive (false);
				clown1.SetActive (true);
				clown2.SetActive (false);
				
				timer.timeLeft = 75;
			bull1script.stoppingtime=8f;
			bull1script.Startingtime=1f;
			
			bull2script.stoppingtime=8f;
			bull2script.Startingtime=1f;
			
			targetchange.enabled = true;
			targetexchange.enabled = false;
		}
		
		if (PlayerPrefs.GetInt ("levelno") == 16) {
			// From level 16 on, the second bull is active and targetexchange runs, and these are
			// the only levels where it is turned on. Level 16 also shows two rock sets, 0 and 3.
			Instructionlabel.text="Two Bulls Came....Survive 30 secs in the Arena";
			RockSet[0].SetActive(true);
			RockSet[3].SetActive(true);
			
				Player.SetActive (true);
				Enemybull1.SetActive (true);
				Enemybull2.SetActive (true);
				clown1.SetActive (true);
				clown2.SetActive (false);
				
				timer.timeLeft = 30;
			bull1script.stoppingtime=8f;
			bull1script.Startingtime=1f;
			
			bull2script.stoppingtime=8f;
			bull2script.Startingtime=1f;
			
			targetchange.enabled = true;
			targetexchange.enabled = true;
			
		}
		
		// Levels 17-19 keep both bulls but show one rock set each.
		if (PlayerPrefs.GetInt ("levelno") == 17) {
			Instructionlabel.text="Survive 45 secs in the Arena";
			RockSet[3].SetActive(true);
			Player.SetActive (true);
				Enemybull1.SetActive (true);
				Enemybull2.SetActive (true);
				clown1.SetActive (true);
				clown2.SetActive (false);
				
				timer.timeLeft = 45;
			bull1script.stoppingtime=8f;
			bull1script.Startingtime=1f;
			
			bull2script.stoppingtime=8f;
			bull2script.Startingtime=1f;
			
			targetchange.enabled = true;
			targetexchange.enabled = true;
		}
		
		if (PlayerPrefs.GetInt ("levelno") == 18) {
			Instructionlabel.text="Survive 60 secs in the Arena";
			RockSet[4].SetActive(true);
			Player.SetActive (true);
				Enemybull1.SetActive (true);
				Enemybull2.SetActive (true);
				clown1.SetActive (true);
				clown2.SetActive (false);
				timer.timeLeft = 60;
			bull1script.stoppingtime=8f;
			bull1script.Startingtime=1f;
			
			bull2script.stoppingtime=8f;
			bull2script.Startingtime=1f;
			
			targetchange.enabled = true;
			targetexchange.enabled = true;
		}
		
		// Level 19, the highest that Continue can unlock, matches level 18 except for its
		// 75-second timer.
		if (PlayerPrefs.GetInt ("levelno") == 19) {
			Instructionlabel.text="Survive 75 secs in the Arena";
			
			RockSet[4].SetActive(true);
			Player.SetActive (true);
				Enemybull1.SetActive (true);
				Enemybull2.SetActive (true);
				clown1.SetActive (true);
				clown2.SetActive (false);
				
				timer.timeLeft = 75;
			bull1script.stoppingtime=8f;
			bull1script.Startingtime=1f;
			
			bull2script.stoppingtime=8f;
			bull2script.Startingtime=1f;
			
			targetchange.enabled = true;
			targetexchange.enabled = true;
		}
		
	
}

}
