// Stand-in for Unity's UnityEngine: a plain engine with only the types and members that the game's
// scripts call, and the player loop (Engine) that a host drives. Not a renderer, no physics, no
// animation system: an animator holds the state it was told to play, a sound prints its clip.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// Only GameObjects are destroyed by the game: at the end of the frame, with their children.
		public static void Destroy (Object obj) {
			// Casts to GameObject, so a component passed here throws InvalidCastException in this
			// stub, while Unity destroys just that component.
			Engine.destroys.Add ((GameObject)obj);
		}

		// Copies the whole object, children and components with their fields, and points references
		// inside the copy at the copies.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var copies = new Dictionary<Object, Object> ();
			// Only a GameObject can be copied here; Unity also accepts a component, copying its
			// whole object and returning the copied component.
			var copy = ((GameObject)original).Copy (copies);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var component in copies.Values.OfType<Component> ()) {
				for (var type = component.GetType (); type != typeof(Object); type = type.BaseType) {
					foreach (var field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (field.GetValue (component) is Object value && copies.TryGetValue (value, out var mapped))
							field.SetValue (component, mapped);
					}
				}
			}
			return copy;
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) {
			// Only the flag changes: this stub sends no OnEnable or OnDisable, which Unity does.
			active = value;
		}

		public T AddComponent<T> () where T : Component, new () {
			var component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () {
			return components.OfType<T> ().ToArray ();
		}

		// Active objects only, as in Unity.
		public static GameObject Find (string name) {
			// Matches the whole name only; Unity also takes a path with slashes to a child.
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		internal GameObject Copy (Dictionary<Object, Object> copies) {
			var copy = new GameObject (name) { tag = tag, active = active };
			copies[this] = copy;
			copies[transform] = copy.transform;
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			foreach (var component in components.Skip (1)) {
				var clone = component.Clone ();
				clone.gameObject = copy;
				copy.components.Add (clone);
				copies[component] = clone;
			}
			foreach (var child in transform.children)
				child.gameObject.Copy (copies).transform.parent = copy.transform;
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		internal Component Clone () {
			// Fields are copied shallowly, so a list or array field is shared between original and
			// copy, while Unity gives a clone its own copy of serialized arrays.
			var clone = (Component)MemberwiseClone ();
			if (clone is MonoBehaviour behaviour)
				behaviour.started = false;
			return clone;
		}
	}

	public class Transform : Component {
		/// <summary>
		/// A plain field not tied to the parent, so moving a parent leaves its children in place
		/// here, unlike Unity, where a child follows its parent.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}
		public Transform root { get { return parent == null ? this : parent.root; } }
		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index) {
			return children[index];
		}

		public bool IsChildOf (Transform other) {
			return this == other || parent != null && parent.IsChildOf (other);
		}

		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			var turn = Quaternion.AngleAxis (angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
		public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		// By method name, in scaled time; still called on a disabled behaviour, not on a destroyed one.
		public void Invoke (string methodName, float time) {
			Engine.invokes.Add ((this, methodName, Time.time + time));
		}
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class BoxCollider : Collider {
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material;
	}

	public class MeshRenderer : Renderer {
	}

	public class Material : Object {
		public Texture mainTexture;
	}

	public class Texture : Object {
	}

	public class RuntimeAnimatorController : Object {
	}

	public struct AnimatorStateInfo {
		public int nameHash;
	}

	public class Animator : Behaviour {
		internal string state;
		public RuntimeAnimatorController runtimeAnimatorController;

		// An animator switched off keeps its state.
		public void Play (string stateName) {
			if (enabled)
				state = stateName;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex) {
			return new AnimatorStateInfo { nameHash = StringToHash ("Base Layer." + state) };
		}

		public static int StringToHash (string name) {
			int hash = 0;
			foreach (char c in name)
				hash = hash * 31 + c;
			return hash;
		}
	}

	public class AudioClip : Object {
		public float length = 1f;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		internal AudioClip playing;
		float end;

		public bool isPlaying { get { return Time.realtimeSinceStartup < end; } }

		public void Play () {
			Sound (clip);
		}

		public void PlayOneShot (AudioClip clip, float volumeScale) {
			// volumeScale is ignored in this stub, unlike Unity, which scales the shot's volume.
			Sound (clip);
		}

		// A source on a hidden object plays nothing.
		void Sound (AudioClip sound) {
			if (sound == null || !isActiveAndEnabled)
				return;
			playing = sound;
			end = Time.realtimeSinceStartup + sound.length;
			Console.WriteLine ("sound: " + sound.name);
		}
	}

	public class Camera : Behaviour {
		public Rect rect = new Rect (0, 0, 1, 1);
		public float orthographicSize = 5f;

		public static Camera main {
			get { return Engine.objects.Where (o => o.tag == "MainCamera" && o.activeInHierarchy).Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null); }
		}

		// World units show as pixels, with the camera's position at the centre of the screen.
		public Vector3 WorldToScreenPoint (Vector3 position) {
			var centre = transform.position;
			// Unlike Unity, there is no projection: the camera's rotation and field of view play
			// no part, and depth is the plain z difference.
			return new Vector3 (position.x - centre.x + Screen.width / 2f, position.y - centre.y + Screen.height / 2f, position.z - centre.z);
		}
	}

	public static class Screen {
		/// <summary>
		/// Fixed at 1280 by 720, unlike Unity, which reports the actual screen or window size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public record struct Rect (float x, float y, float width, float height);

	public record struct Vector2 (float x, float y);

	public record struct Vector3 (float x, float y, float z) {
		public static readonly Vector3 up = new Vector3 (0, 1, 0);

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public static Vector3 Cross (Vector3 a, Vector3 b) {
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			return a + (b - a) * Mathf.Clamp01 (t);
		}

		public override string ToString () {
			return string.Format ("({0:0.0}, {1:0.0}, {2:0.0})", x, y, z);
		}
	}

	public record struct Quaternion (float x, float y, float z, float w) {
		public static readonly Quaternion identity = new Quaternion (0, 0, 0, 1);

		public static Quaternion AngleAxis (float angle, Vector3 axis) {
			float half = angle * (float)Math.PI / 360f, s = (float)Math.Sin (half) / axis.magnitude;
			return new Quaternion (axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos (half));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			var u = new Vector3 (q.x, q.y, q.z);
			var t = Vector3.Cross (u, v) * 2f;
			return v + t * q.w + Vector3.Cross (u, t);
		}
	}

	public static class Mathf {
		// Halves round to even.
		public static float Round (float f) { return (float)Math.Round (f); }
		public static float Sign (float f) { return f >= 0f ? 1f : -1f; }
		public static float Clamp01 (float value) { return Math.Clamp (value, 0f, 1f); }
	}

	public static class Random {
		static System.Random random = new System.Random ();

		// The max is excluded.
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public static class Time {
		/// <summary>
		/// Set by the frame loop as timeScale / 60, so every frame is a sixtieth of a second of
		/// scaled time; Unity measures the real frame time.
		/// </summary>
		public static float deltaTime;
		public static float time;
		public static float realtimeSinceStartup;
		public static float timeScale = 1f;
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public enum KeyCode { None, Escape = 27 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	// The host sets the touches and the key of one frame; the frame's end clears them.
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static KeyCode keyDown;

		public static int touchCount { get { return touches.Length; } }

		public static bool GetKeyDown (KeyCode key) { return key == keyDown; }
	}

	public static class Application {
		// The scene loads at the end of the frame; an unknown name loads nothing.
		public static void LoadLevel (string name) {
			if (Engine.scenes.ContainsKey (name))
				Engine.next = name;
			else
				Console.WriteLine ("Scene '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
		}

		public static void OpenURL (string url) { Console.WriteLine ("opens " + url); }

		public static void Quit () { Engine.quit = true; }
	}

	// Kept in memory; the host reads them from a file at its start and writes them back when it ends.
	public static class PlayerPrefs {
		static Dictionary<string, int> prefs = new Dictionary<string, int> ();
		public static string path;

		public static int GetInt (string key) { return prefs.TryGetValue (key, out var value) ? value : 0; }
		public static void SetInt (string key, int value) { prefs[key] = value; }
		public static void DeleteAll () { prefs.Clear (); }

		public static void Load (string file) {
			path = file;
			if (File.Exists (file))
				prefs = File.ReadAllLines (file).Select (l => l.Split ('=')).ToDictionary (p => p[0], p => int.Parse (p[1]));
		}

		public static void Save () {
			if (path != null)
				File.WriteAllLines (path, prefs.Select (p => p.Key + "=" + p.Value));
		}
	}

	public static class Resources {
		// A controller named path when Resources/path.controller lies beside the build, else null.
		public static Object Load (string path) {
			if (!File.Exists (Path.Combine (AppContext.BaseDirectory, "Resources", path + ".controller")))
				return null;
			return new RuntimeAnimatorController { name = path };
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class RequireComponent : Attribute {
		/// <summary>
		/// The type is ignored: unlike Unity, adding a script with this attribute adds no required
		/// component.
		/// </summary>
		public RequireComponent (Type type) { }
	}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu (string menuName) { }
	}

	public class ExecuteInEditMode : Attribute {
	}

	// The player loop: what Unity's player does with a scene, frame by frame. Not part of Unity's API.
	public static class Engine {
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static List<GameObject> objects = new List<GameObject> ();
		internal static List<(MonoBehaviour behaviour, string method, float time)> invokes = new List<(MonoBehaviour, string, float)> ();
		internal static List<GameObject> destroys = new List<GameObject> ();
		internal static string next;
		public static string scene;
		public static bool quit;

		public static void Load (string name) {
			objects.Clear ();
			invokes.Clear ();
			destroys.Clear ();
			next = null;
			scene = name;
			scenes[name] ();
			Console.WriteLine ("scene loaded: " + name);
		}

		// Start on new behaviours, Update, LateUpdate, due Invoke calls, Destroys, then a scene load and its
		// first frame.
		public static void Frame () {
			Time.deltaTime = Time.timeScale / 60f;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += 1f / 60f;
			// Objects shown by a Start start in the same frame, before any Update.
			List<MonoBehaviour> fresh;
			while ((fresh = Behaviours ().Where (b => !b.started).ToList ()).Count > 0) {
				foreach (var behaviour in fresh) {
					behaviour.started = true;
					Send (behaviour, "Start");
				}
			}
			foreach (var message in new[] { "Update", "LateUpdate" }) {
				foreach (var behaviour in Behaviours ().Where (b => b.started))
					if (behaviour.isActiveAndEnabled)
						Send (behaviour, message);
			}
			foreach (var call in invokes.Where (i => i.time <= Time.time).OrderBy (i => i.time).ToList ()) {
				invokes.Remove (call);
				if (!call.behaviour.gameObject.destroyed)
					Send (call.behaviour, call.method);
			}
			foreach (var gone in destroys) {
				foreach (var o in objects.Where (o => o.transform.IsChildOf (gone.transform)))
					o.destroyed = true;
				objects.RemoveAll (o => o.destroyed);
			}
			destroys.Clear ();
			Input.touches = new Touch[0];
			Input.keyDown = KeyCode.None;
			if (next != null) {
				Load (next);
				Frame ();
			}
		}

		public static void Run (float seconds) {
			for (int i = 0; i < Math.Round (seconds * 60f) && !quit; i++)
				Frame ();
		}

		// A script's message by name; an exception in it is printed and the frame goes on.
		public static void Send (MonoBehaviour behaviour, string message, params object[] args) {
			var method = behaviour.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				method?.Invoke (behaviour, args);
			} catch (TargetInvocationException e) {
				Console.WriteLine (e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
			}
		}

		static List<MonoBehaviour> Behaviours () {
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components).OfType<MonoBehaviour> ().Where (b => b.enabled).ToList ();
		}
	}
}
