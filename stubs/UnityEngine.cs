// A plain stand-in for the Unity engine: only the members that the game's scripts use, and what the
// host and the tests need to drive them. Nothing is drawn or heard. Engine.Frame plays one frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		bool destroyed;

		public static implicit operator bool (Object o)
		{
			return o != null && !o.destroyed;
		}

		/// <summary>
		/// Destruction is immediate here: the object leaves Engine.objects at once and reads as
		/// false from then on. Unity only marks it and destroys it after the current frame's Update
		/// loop.
		/// </summary>
		public static void Destroy (Object o)
		{
			o.destroyed = true;
			if (o is GameObject) {
				Engine.objects.Remove ((GameObject)o);
				foreach (var component in ((GameObject)o).components) {
					component.destroyed = true;
				}
			} else if (o is Component) {
				((Component)o).gameObject.components.Remove ((Component)o);
			}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public Component GetComponent (Type type)
		{
			return components.FirstOrDefault (type.IsInstanceOfType);
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof (T));
		}

		public T[] GetComponents<T> ()
		{
			return components.OfType<T> ().ToArray ();
		}

		public Component AddComponent (Type type)
		{
			var component = (Component)Activator.CreateInstance (type);
			// No Awake or OnEnable runs here when a component is added. Unity calls a script's
			// Awake inside AddComponent, and OnEnable too when the script is enabled and its
			// object active.
			component.name = name;
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		// Calls the method on every script of this object that has it.
		public void SendMessage (string methodName, object value)
		{
			// Scripts get the message here even when the object is inactive, though Unity sends no
			// messages to inactive objects. A method that no script has is silently skipped, where
			// Unity by default logs an error.
			foreach (var script in GetComponents<MonoBehaviour> ()) {
				Engine.Call (script, methodName, value);
			}
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			// An undefined tag gives null in this stub, unlike Unity, which throws.
			return Engine.objects.FirstOrDefault (o => o.activeSelf && o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add (new Engine.Invocation { script = this, method = methodName, due = Engine.time + time });
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add (new Engine.Invocation { script = this, method = methodName, due = Engine.time + time, rate = repeatRate });
		}

		public bool IsInvoking (string methodName)
		{
			return Engine.invokes.Exists (i => i.script == this && i.method == methodName);
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Rotate (Vector3 eulers)
		{
			rotation = rotation * Quaternion.Euler (eulers.x, eulers.y, eulers.z);
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			Rotate (new Vector3 (xAngle, yAngle, zAngle));
		}

		public void RotateAround (Vector3 point, Vector3 axis, float angle)
		{
			var turn = Quaternion.AngleAxis (angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}

		// Turns forward to the target, with no roll.
		public void LookAt (Transform target)
		{
			var d = target.position - position;
			if (d.magnitude == 0) {
				return;
			}
			float yaw = (float)Math.Atan2 (d.x, d.z), pitch = -(float)Math.Atan2 (d.y, Math.Sqrt (d.x * d.x + d.z * d.z));
			rotation = Quaternion.Euler (pitch * Quaternion.degrees, yaw * Quaternion.degrees, 0);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }

		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public Vector3 normalized { get { return magnitude > 1e-5f ? this * (1 / magnitude) : new Vector3 (); } }

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static float Dot (Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public static Vector3 Cross (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static float Distance (Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		// The angle in degrees between two directions, 0 where one of them is zero.
		public static float Angle (Vector3 from, Vector3 to)
		{
			float lengths = from.magnitude * to.magnitude;
			return lengths < 1e-10f ? 0 : (float)Math.Acos (Math.Clamp (Dot (from, to) / lengths, -1, 1)) * Quaternion.degrees;
		}

		public override string ToString ()
		{
			return string.Format ("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Quaternion
	{
		internal const float degrees = (float)(180 / Math.PI);
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		public static Quaternion AngleAxis (float angle, Vector3 axis)
		{
			double half = angle / degrees / 2;
			var v = axis.normalized * (float)Math.Sin (half);
			return new Quaternion (v.x, v.y, v.z, (float)Math.Cos (half));
		}

		// Unity's order: about z, then x, then y.
		public static Quaternion Euler (float x, float y, float z)
		{
			return AngleAxis (y, Vector3.up) * AngleAxis (x, new Vector3 (1, 0, 0)) * AngleAxis (z, Vector3.forward);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			var u = new Vector3 (q.x, q.y, q.z);
			var t = Vector3.Cross (u, v) * 2;
			return v + t * q.w + Vector3.Cross (u, t);
		}

		public override string ToString ()
		{
			return string.Format ("({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", x, y, z, w);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	/// <summary>
	/// Empty here; Unity's RaycastHit carries the point, normal, distance and collider that were
	/// hit.
	/// </summary>
	public struct RaycastHit
	{
	}

	public class Collision
	{
		public GameObject gameObject;

		public Collision (GameObject gameObject)
		{
			this.gameObject = gameObject;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AnimationClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public bool ignoreListenerPause;
		// One-shot clips played, such as a button's click.
		public int oneShots;

		public void Play ()
		{
			isPlaying = true;
		}

		public void Pause ()
		{
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip)
		{
			oneShots++;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
		public static bool pause;
	}

	public enum PlayMode
	{
		StopSameLayer,
		StopAll
	}

	public class AnimationState
	{
		public int layer;
	}

	// Plays one clip at a time, by name, until another is played.
	public class Animation : Behaviour
	{
		public string playing;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();

		public AnimationState this [string name] {
			get {
				if (!states.ContainsKey (name)) {
					states [name] = new AnimationState ();
				}
				return states [name];
			}
		}

		public bool Play (string animation)
		{
			// Play always returns true here and the clip never ends. Unity's Play returns false
			// when there is no clip of that name, and its IsPlaying turns false once a non-looping
			// clip finishes.
			playing = animation;
			return true;
		}

		public bool Play (string animation, PlayMode mode)
		{
			return Play (animation);
		}

		/// <summary>
		/// The fade length and play mode are ignored: the new clip replaces the old one at once.
		/// </summary>
		public void CrossFade (string animation, float fadeLength, PlayMode mode)
		{
			Play (animation);
		}

		public bool IsPlaying (string name)
		{
			return playing == name;
		}
	}

	// Walks straight to its destination, at speed units a second, until it is stopped.
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public bool updateRotation = true;
		internal bool stopped;
		internal Vector3? destination;

		public bool SetDestination (Vector3 target)
		{
			destination = target;
			return true;
		}

		public void Stop ()
		{
			stopped = true;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public enum KeyCode
	{
		Escape
	}

	// A key that the host presses is down, and up, for that one frame.
	public static class Input
	{
		public static bool GetKeyDown (KeyCode key)
		{
			return Engine.key == key;
		}

		public static bool GetKeyUp (KeyCode key)
		{
			return Engine.key == key;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.Error.WriteLine (message);
		}
	}

	// Values live in memory. Save writes them to a plain text file in the working directory, read back
	// at first use.
	public static class PlayerPrefs
	{
		const string file = "playerprefs.txt";
		static Dictionary<string, object> values;

		public static IDictionary<string, object> all {
			get {
				if (values == null) {
					values = new Dictionary<string, object> ();
					foreach (var line in File.Exists (file) ? File.ReadAllLines (file) : new string[0]) {
						var parts = line.Split ('\t');
						values [parts [0]] = parts [1] == "int" ? int.Parse (parts [2]) : (object)parts [2];
					}
				}
				return values;
			}
		}

		public static string GetString (string key)
		{
			object value;
			return all.TryGetValue (key, out value) && value is string ? (string)value : "";
		}

		public static bool HasKey (string key)
		{
			return all.ContainsKey (key);
		}

		public static int GetInt (string key)
		{
			object value;
			return all.TryGetValue (key, out value) && value is int ? (int)value : 0;
		}

		public static void SetString (string key, string value)
		{
			all [key] = value;
		}

		public static void SetInt (string key, int value)
		{
			all [key] = value;
		}

		public static void Save ()
		{
			File.WriteAllLines (file, all.Select (p => p.Key + "\t" + (p.Value is int ? "int" : "string") + "\t" + p.Value));
		}

		public static void DeleteAll ()
		{
			values = new Dictionary<string, object> ();
		}
	}

	public class AsyncOperation
	{
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		public static string bundleIdentifier = "com.example.dinohunt";
		public static bool quit;

		public static void LoadLevel (string name)
		{
			Engine.pending = name;
		}

		public static AsyncOperation LoadLevelAsync (string name)
		{
			LoadLevel (name);
			// This operation has no progress or isDone, which Unity's AsyncOperation reports. The
			// level loads at the end of the frame, as with LoadLevel.
			return new AsyncOperation ();
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("OpenURL " + url);
		}

		public static void Quit ()
		{
			Console.WriteLine ("Quit");
			quit = true;
		}
	}

	// The engine's loop: the scene's objects, the pending Invoke calls and one frame at a time.
	public static class Engine
	{
		internal class Invocation
		{
			public MonoBehaviour script;
			public string method;
			public double due;
			public float rate;
		}

		public const float frameTime = 0.02f;
		public static List<GameObject> objects = new List<GameObject> ();
		// How the host builds a scene by name.
		public static Action<string> build;
		internal static List<Invocation> invokes = new List<Invocation> ();
		internal static double time;
		internal static KeyCode? key;
		public static string pending;

		public static void Press (KeyCode pressed)
		{
			key = pressed;
		}

		public static void Frame ()
		{
			Time.deltaTime = frameTime * Time.timeScale;
			foreach (var script in Scripts ()) {
				if (!script.started && Runs (script)) {
					script.started = true;
					Call (script, "Start");
				}
			}
			foreach (var script in Scripts ()) {
				if (script.started && Runs (script)) {
					Call (script, "Update");
				}
			}
			time += Time.deltaTime;
			foreach (var due in invokes.Where (i => i.due <= time + 1e-6).OrderBy (i => i.due).ToList ()) {
				if (due.rate > 0) {
					due.due += due.rate;
				} else {
					invokes.Remove (due);
				}
				if (due.script) {
					Call (due.script, due.method);
				}
			}
			foreach (var agent in objects.Where (o => o.activeSelf).SelectMany (o => o.GetComponents<NavMeshAgent> ())) {
				if (agent.enabled && !agent.stopped && agent.destination.HasValue) {
					var way = agent.destination.Value - agent.transform.position;
					float step = agent.speed * Time.deltaTime;
					agent.transform.position = way.magnitude <= step ? agent.destination.Value : agent.transform.position + way.normalized * step;
				}
			}
			key = null;
			if (pending != null) {
				Load (pending);
			}
		}

		// Ends the current scene and has the host build the named one.
		public static void Load (string scene)
		{
			pending = null;
			foreach (var o in objects.ToList ()) {
				Object.Destroy (o);
			}
			invokes.Clear ();
			Application.loadedLevelName = scene;
			build (scene);
		}

		static List<MonoBehaviour> Scripts ()
		{
			return objects.SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToList ();
		}

		static bool Runs (MonoBehaviour script)
		{
			return script && script.enabled && script.gameObject && script.gameObject.activeSelf;
		}

		// As in Unity, a script's exception is logged and the frame goes on.
		internal static void Call (MonoBehaviour script, string method, params object[] args)
		{
			var m = script.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				if (m != null) {
					m.Invoke (script, BindingFlags.DoNotWrapExceptions, null, m.GetParameters ().Length == 0 ? null : args, null);
				}
			} catch (Exception e) {
				Debug.Log (e);
			}
		}
	}
}
