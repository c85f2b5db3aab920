// The game's three scenes, built in code: what Unity's scene files would hold. Prefabs stay out of the scene;
// the clips, textures and addresses are placeholders.
using RootMotion.Demos;
using UnityEngine;

public static partial class Game {

	/// <summary>
	/// Run by Engine.Load after it empties the scene; each GameObject made here joins
	/// Engine.objects through its constructor, so Find and the frame loop see it at once.
	/// </summary>
	static void MainMenu () {
		var camera = MainCamera (new Vector3 (0, 10, -30));
		var orbit = camera.AddComponent<rotationCamera> ();
		orbit.pivot = Make ("Arena Centre");
		Button (Make ("Play"), orbit, "SelectionScene");
		var sounds = SoundSystem ();
		Button (Make ("Rate"), sounds, "RateButton").AddComponent<ratedScript> ();
		Button (Make ("More"), sounds, "MoreButton");

		var board = Make ("Buy Board");
		var buy = board.AddComponent<BuyScript> ();
		// The board's renderer starts with an empty Material, so show lists no texture for it
		// until something sets mainTexture.
		board.AddComponent<MeshRenderer> ().material = new Material ();
		buy.play7ball = new Texture { name = "Play 7 Balls" };
		buy.play5ball = new Texture { name = "Play 5 Balls" };
		// Lock, Buy and Play 7 Balls are children of the board: hiding the board hides them from
		// Find and from the frame loop.
		buy.Lock = Make ("Lock", board);
		buy.buy = Make ("Buy", board);
		buy.play = Make ("Play 7 Balls", board);

		var bull = Make ("Menu Bull");
		// HitScript checks the tag of a collider's root, so the tag goes on the top object of each
		// bull.
		bull.tag = "Bull";
		bull.AddComponent<Animator> ();
		bull.AddComponent<BoxCollider> ();
		var menuBull = bull.AddComponent<BullMenuAnimChange> ();
		menuBull.charactercontrol = Make ("Menu Bull Control", bull);
		menuBull.charactercontrol.AddComponent<UserControlAI> ();
		menuBull.Target = Make ("Target");
		menuBull.menuTarget = Make ("Menu Target");
		Button (Make ("Run"), menuBull, "StartRun");
		var stop = Make ("Stop");
		// Stop needs its own collider because the enter command refuses a trigger without one, as
		// in "enter Stop, Menu Bull".
		stop.AddComponent<BoxCollider> ();
		stop.AddComponent<StopScript> ();

		var intro = Make ("Intro").AddComponent<IntroScript> ();
		// Puppet and IntroBull remove their objects from Engine.objects, so these six are
		// templates: Find misses them and no frame runs their scripts; only copies made by
		// Instantiate join the scene.
		intro.Player = Puppet (1);
		intro.Player1 = Puppet (2);
		intro.Player2 = Puppet (3);
		intro.Bull = IntroBull (1);
		intro.Bull1 = IntroBull (2);
		intro.Bull2 = IntroBull (3);
	}

	static void LevelScene () {
		var view = MainCamera (new Vector3 (0, 5, -20)).AddComponent<ObjectView> ();
		view.minSwipeDistX = 50;
		view.minSwipeDistY = 50;
		var levels = Make ("BullController").AddComponent<BullController> ();
		var sounds = SoundSystem ();
		sounds.LevelName = "Arena";
		// One array serves as both view.objects and levels.Boards, so the loop below fills both.
		view.objects = levels.Boards = new GameObject[20];
		levels.locks = new GameObject[20];
		for (int i = 0; i < 20; i++) {
			levels.Boards[i] = Button (Make ("Level" + i), sounds, "PlayButton");
			levels.Boards[i].transform.position = new Vector3 (10 * i, 0, 0);
			// Every lock is named Lock, so GameObject.Find("Lock") gives the first active one in
			// creation order.
			levels.locks[i] = Make ("Lock", levels.Boards[i]);
		}
		var back = Make ("Back");
		// The type argument names the script class MainMenu, not the builder method of the same
		// name; its NextLevel is what tapping Back calls.
		back.AddComponent<MainMenu> ().levelname = "Main Menu";
		Button (back, back.GetComponent<MainMenu> (), "NextLevel");
	}

	static void Arena () {
		var level = Make ("LevelController").AddComponent<LevelController> ();
		var timer = Make ("Timer").AddComponent<TimerScript> ();
		level.timer = timer;
		MainCamera (new Vector3 (0, 0, 0));
		var sounds = SoundSystem ();
		var effect = Make ("SoundEffect").AddComponent<SoundEffect> ();
		effect.AllSounds = timer.AllSounds = sounds.AllSounds;
		effect.BGM = timer.BGM = sounds.BGM;
		level.InGameUI = timer.InGameUI = sounds.InGameUi = Make ("InGameUI");
		timer.TimeLeft = Make ("TimeLeft", timer.InGameUI).AddComponent<UILabel> ();
		timer.Energybar = Make ("Energybar", timer.InGameUI);
		timer.Energybar.AddComponent<UISprite> ();
		Button (Make ("Pause"), sounds, "Pausegame");
		timer.RateButton = Button (Make ("RateButton"), sounds, "RateOnceButton");
		timer.Loading = Make ("Loading");
		// The four result panels start inactive, so their Continue buttons cannot be tapped until
		// a panel is shown; when both Win1 and Loose1 are shown, Find returns the one under Win1,
		// made first.
		timer.Win = Make ("Win", null, false);
		timer.Loose = Make ("Loose", null, false);
		timer.Win1 = Make ("Win1", null, false);
		timer.Loose1 = Make ("Loose1", null, false);
		Button (Make ("Continue", timer.Win1), sounds, "Continue");
		Button (Make ("Continue", timer.Loose1), sounds, "Continue");
		timer.Ads = Prefab (Make ("Ads"));
		timer.screaming = new AudioClip { name = "Screaming", length = 2 };
		timer.heavybreath = new AudioClip { name = "Heavy Breath", length = 2 };
		// Both audio sources live under AllSounds, and a source plays only while it is enabled and
		// its object and all its parents are active.
		timer.screamingaudio = Make ("Scream Audio", sounds.AllSounds).AddComponent<AudioSource> ();
		var character = Make ("Character Audio", sounds.AllSounds).AddComponent<AudioSource> ();

		// The player starts hidden; once shown, "enter Player, buff_Neck_TopSHJnt" reaches
		// HitScript, whose root check finds the Bull tag of the first active bull.
		level.Player = timer.Player = Make ("Player", null, false);
		level.Player.AddComponent<BoxCollider> ();
		level.Player.AddComponent<HitScript> ();
		level.clown1 = timer.clown1 = Make ("Clown 1", null, false);
		level.clown2 = Make ("Clown 2", null, false);
		level.RockSet = new GameObject[5];
		for (int i = 0; i < 5; i++)
			level.RockSet[i] = Make ("Rock" + i, null, false);
		// Both bulls render with this one material, so a texture set on it shows on both.
		level.bullmaterial = new Material ();
		level.bull1 = new Texture { name = "Bull Skin 1" };
		level.bull2 = new Texture { name = "Bull Skin 2" };
		level.bull3 = new Texture { name = "Bull Skin 3" };
		level.bull4 = new Texture { name = "Bull Skin 4" };
		level.bull1script = Bull (1, level.bullmaterial, character, sounds.AllSounds, level.Player);
		level.bull2script = Bull (2, level.bullmaterial, character, sounds.AllSounds, level.Player);
		level.Enemybull1 = timer.Bull1 = level.bull1script.gameObject;
		level.Enemybull2 = timer.Bull2 = level.bull2script.gameObject;
		level.Enemybull1control = level.bull1script.charactercontrol;
		level.Enemybull2control = level.bull2script.charactercontrol;
		level.target = level.targetchange = level.Enemybull1control.AddComponent<TargetchangeScript> ();
		level.targetchange.player = level.Player.transform;
		level.targetchange.clone = level.clown1.transform;
		level.targetexchange = level.Enemybull2control.AddComponent<TargetexchangeScript> ();
		level.targetexchange.player = level.Player.transform;
		level.targetexchange.clone = level.clown1.transform;

		var bones = Make ("BonesDisplay").AddComponent<BonesDisplay> ();
		timer.Bonesdisplay = bones.gameObject;
		bones.characteraudiosource = character;
		bones.screaming = timer.screaming;
		bones.treDText = Make ("Bone Text");
		bones.treDText.AddComponent<SelfDestroy> ();
		Make ("Label", bones.treDText).AddComponent<UILabel> ();
		// The bone text and its label become a template; Instantiate copies both and points the
		// copy's references at the copies.
		Prefab (bones.treDText);
		bones.partnames = new[] { "Skull", "Ribs", "Spine" };

		var panel = Make ("Instructions");
		var instructions = panel.AddComponent<InstructionsScript> ();
		instructions.Instructions = panel;
		instructions.timer = 5;
		level.Instructionlabel = Make ("Instruction Label", panel).AddComponent<UILabel> ();
		// Close sits inside the panel, so it can be tapped only while the panel is active.
		Button (Make ("Close", panel), instructions, "InstructionClose");
		var tutorial = Make ("Tutorial").AddComponent<TutorialScript> ();
		tutorial.movementtuts = Make ("Movement Tip", tutorial.gameObject);
		tutorial.cameratuts = Make ("Camera Tip", tutorial.gameObject);

		var wall = Make ("Fake Wall");
		wall.AddComponent<BoxCollider> ();
		wall.AddComponent<MeshRenderer> ();
		wall.AddComponent<OriginalGateScript> ().gate = Make ("Gate", null, false);

		var map = Make ("Map Camera");
		map.AddComponent<Camera> ();
		var viewport = map.AddComponent<UIViewport> ();
		viewport.topLeft = Make ("Map TopLeft").transform;
		viewport.topLeft.position = new Vector3 (360, 340, 0);
		viewport.bottomRight = Make ("Map BottomRight").transform;
		viewport.bottomRight.position = new Vector3 (620, 100, 0);

		var crowd = Make ("Audience");
		var audience = crowd.AddComponent<AudienceChange> ();
		// The renderer and the script hold the same Material, so a texture the script sets on it
		// is what show reports.
		crowd.AddComponent<MeshRenderer> ().material = audience.audiencematerial = new Material ();
		audience.audience1 = new Texture { name = "Audience 1" };
		audience.audience2 = new Texture { name = "Audience 2" };
		Dancer ("Dancer 1").AddComponent<AnimationController> ();
		Dancer ("Dancer 2").AddComponent<AnimationController1> ();
		var late = Dancer ("Dancer 3");
		late.AddComponent<delayScript> ().delay = 2;
		late.AddComponent<AnimatorchangeScript> ();
	}

	/// <summary>
	/// Passing no parent makes a root; active false keeps the object and its children out of Find
	/// and of the frame loop until SetActive(true).
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, bool active = true) {
		var made = new GameObject (name);
		made.transform.parent = parent?.transform;
		made.SetActive (active);
		return made;
	}

	/// <summary>
	/// IsChildOf counts the object itself, so the prefab and every descendant leave Engine.objects;
	/// they stay as references for Instantiate, which adds fresh copies back.
	/// </summary>
	static GameObject Prefab (GameObject prefab) {
		Engine.objects.RemoveAll (o => o.transform.IsChildOf (prefab.transform));
		return prefab;
	}

	/// <summary>
	/// The collider gives tap an enabled flag to check; registering the same object again replaces
	/// its script and method.
	/// </summary>
	static GameObject Button (GameObject button, MonoBehaviour script, string method) {
		button.AddComponent<BoxCollider> ();
		buttons[button] = (script, method);
		return button;
	}

	static GameObject MainCamera (Vector3 position) {
		var camera = Make ("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = position;
		camera.AddComponent<Camera> ();
		return camera;
	}

	// The sliders are the sound menu's buttons: each slider's press toggles its setting.
	static SoundSystem SoundSystem () {
		// As a type argument SoundSystem names the script class; the builder method of the same
		// name is the one being declared.
		var sounds = Make ("SoundSystem").AddComponent<SoundSystem> ();
		sounds.url = "https://example.com/rate";
		sounds.moregame = "https://example.com/more-games";
		sounds.MusicOnslider = Button (Make ("MusicOnslider", sounds.gameObject), sounds, "MusicOn");
		sounds.MusicOffSlider = Button (Make ("MusicOffSlider", sounds.gameObject), sounds, "MusicOn");
		sounds.SoundOnSlider = Button (Make ("SoundOnSlider", sounds.gameObject), sounds, "SoundOn");
		sounds.SoundoffSlider = Button (Make ("SoundoffSlider", sounds.gameObject), sounds, "SoundOff");
		sounds.AllSounds = Make ("AllSounds");
		sounds.BGM = Make ("BGM");
		return sounds;
	}

	static GameObject Puppet (int number) {
		var puppet = Make ("Third Person Puppet " + number);
		var hips = Make ("Barney_Hips", puppet);
		hips.AddComponent<BoxCollider> ();
		hips.AddComponent<HitScript> ();
		return Prefab (puppet);
	}

	static GameObject IntroBull (int number) {
		var bull = Make ("BULL! " + number);
		bull.tag = "Bull";
		bull.AddComponent<Animator> ();
		bull.AddComponent<BoxCollider> ();
		bull.AddComponent<UserControlAI> ();
		bull.AddComponent<TargetIntroScript> ();
		// charactercontrol points at the bull itself; in a copy made by Instantiate it is pointed
		// at the copy.
		bull.AddComponent<BullAnimChange1> ().charactercontrol = bull;
		return Prefab (bull);
	}

	/// <summary>
	/// Bulls start hidden; their collider sits on a neck child, so HitScript's root check still
	/// finds the Bull tag, and the AI child's moveTarget is the player's transform.
	/// </summary>
	static BullAnimChange Bull (int number, Material skin, AudioSource character, GameObject allSounds, GameObject player) {
		var bull = Make ("Bull " + number, null, false);
		bull.tag = "Bull";
		bull.AddComponent<Animator> ();
		bull.AddComponent<MeshRenderer> ().material = skin;
		Make ("buff_Neck_TopSHJnt", bull).AddComponent<BoxCollider> ();
		var script = bull.AddComponent<BullAnimChange> ();
		script.charactercontrol = Make ("Bull " + number + " Control", bull);
		script.charactercontrol.AddComponent<UserControlAI> ().moveTarget = player.transform;
		script.BullRunning = new AudioClip { name = "Bull Running", length = 2 };
		script.Bullroaring = new AudioClip { name = "Bull Roaring", length = 2 };
		script.bullaudiosource = Make ("Bull " + number + " Sound", allSounds).AddComponent<AudioSource> ();
		script.characteraudiosource = character;
		return script;
	}

	static GameObject Dancer (string name) {
		var dancer = Make (name);
		dancer.AddComponent<Animator> ();
		return dancer;
	}
}
