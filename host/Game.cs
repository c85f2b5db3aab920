// The example that does the engine's part and no more: it builds the game's scenes in code (Scenes.cs),
// loads "Main Menu" and reads typed commands, one a line, until they end or the game quits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using RootMotion.Demos;
using UnityEngine;

public static partial class Game {
	const string Commands = "commands: wait SECONDS, tap NAME, swipe DX DY, key Escape, enter TRIGGER, OTHER, show";

	// What each button's press calls, as NGUI's buttons would.
	static Dictionary<GameObject, (MonoBehaviour script, string method)> buttons = new Dictionary<GameObject, (MonoBehaviour, string)> ();

	/// <summary>
	/// Prefs are read before Start, so scripts reading PlayerPrefs in their Start see saved values;
	/// the loop ends at the end of input or when Application.Quit sets Engine.quit, and Save runs
	/// either way.
	/// </summary>
	public static void Main () {
		PlayerPrefs.Load ("PlayerPrefs.txt");
		Console.WriteLine (Commands);
		Start ();
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			Do (line);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Each scene name maps to its builder so that Application.LoadLevel can find it; the first
	/// Frame runs every Start of the menu before any command is read.
	/// </summary>
	public static void Start () {
		Engine.quit = false;
		Engine.scenes["Main Menu"] = MainMenu;
		Engine.scenes["Level Scene"] = LevelScene;
		Engine.scenes["Arena"] = Arena;
		Engine.Load ("Main Menu");
		Engine.Frame ();
	}

	public static void Do (string line) {
		// Splitting into at most two parts keeps spaces inside the argument: "enter Stop, Menu
		// Bull" gives the command "enter" and the rest "Stop, Menu Bull".
		var words = line.Trim ().Split (' ', 2);
		var rest = words.Length > 1 ? words[1].Trim () : "";
		switch (words[0]) {
		case "wait":
			// Run makes one frame per sixtieth of a second, rounded: "wait 1.5" runs 90 frames,
			// and the invariant culture keeps the dot as the decimal mark.
			Engine.Run (float.Parse (rest, CultureInfo.InvariantCulture));
			break;
		case "tap":
			var button = GameObject.Find (rest);
			var collider = button?.GetComponent<Collider> ();
			// A press needs an active object of that name that was registered by Button and whose
			// collider, if it has one, is enabled; a button without a collider still works.
			if (button == null || !buttons.ContainsKey (button) || collider != null && !collider.enabled)
				Console.WriteLine ("nothing happened: no button " + rest + " to press");
			else
				Engine.Send (buttons[button].script, buttons[button].method);
			Engine.Frame ();
			break;
		case "swipe":
			// "swipe -100 0" begins a touch at the screen centre (640, 360) in one frame and ends
			// it at (540, 360) in the next; each frame's end clears the touches.
			var move = rest.Split (' ', StringSplitOptions.RemoveEmptyEntries).Select (w => float.Parse (w, CultureInfo.InvariantCulture)).ToArray ();
			Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2 (640, 360) } };
			Engine.Frame ();
			Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2 (640 + move[0], 360 + move[1]) } };
			Engine.Frame ();
			break;
		case "key":
			Input.keyDown = Enum.Parse<KeyCode> (rest);
			Engine.Frame ();
			break;
		case "enter":
			var names = rest.Split (',', 2);
			// The first name is the trigger and the second the collider that enters it;
			// OnTriggerEnter goes to every script on the trigger's own object, not to its
			// children.
			var trigger = GameObject.Find (names[0].Trim ())?.GetComponent<Collider> ();
			var other = names.Length > 1 ? GameObject.Find (names[1].Trim ())?.GetComponent<Collider> () : null;
			if (trigger == null || other == null || !trigger.enabled || !other.enabled)
				Console.WriteLine ("nothing happened: no collider to enter");
			else
				foreach (var script in trigger.gameObject.GetComponents<MonoBehaviour> ())
					Engine.Send (script, "OnTriggerEnter", other);
			Engine.Frame ();
			break;
		case "show":
			Console.Write (Show ());
			break;
		default:
			Console.WriteLine (Commands);
			break;
		}
	}

	// A line for each active object, with what shows of it.
	public static string Show () {
		var text = new StringBuilder ("[" + Engine.scene + "]\n");
		foreach (var root in Engine.objects.Where (o => o.transform.parent == null))
			Show (root, "", text);
		return text.ToString ();
	}

	static void Show (GameObject shown, string indent, StringBuilder text) {
		if (!shown.activeSelf)
			return;
		text.Append (indent + shown.name);
		foreach (var what in shown.GetComponents<Component> ().Select (Describe).Where (s => s != null))
			text.Append ("  [" + what + "]");
		text.Append ('\n');
		for (int i = 0; i < shown.transform.childCount; i++)
			Show (shown.transform.GetChild (i).gameObject, indent + "  ", text);
	}

	static string Describe (Component component) {
		// The first matching case wins, so the Behaviour types (labels, sprites, animators,
		// sounds, cameras) must stay ahead of the Behaviour case.
		switch (component) {
		case UILabel label:
			return "\"" + label.text + "\"";
		case UISprite sprite:
			return "fill " + sprite.fillAmount.ToString ("0.00", CultureInfo.InvariantCulture);
		case UserControlAI ai:
			return (ai.enabled ? "walks to " : "AI off, target ") + ai.moveTarget?.name;
		case Animator animator:
			return "anim " + (animator.state ?? "none") + (animator.runtimeAnimatorController != null ? ", controller " + animator.runtimeAnimatorController.name : "") + (animator.enabled ? "" : ", animator off");
		case AudioSource source:
			return source.isPlaying ? "sound " + source.playing.name : null;
		case Camera camera:
			return "camera at " + camera.transform.position + (camera.rect != new Rect (0, 0, 1, 1) ? ", view " + camera.rect : "");
		case Renderer renderer:
			return !renderer.enabled ? "renderer off" : renderer.material?.mainTexture != null ? "texture " + renderer.material.mainTexture.name : null;
		case Collider collider:
			return collider.enabled ? null : "collider off";
		case Behaviour behaviour:
			return behaviour.enabled ? null : behaviour.GetType ().Name + " off";
		}
		return null;
	}
}
