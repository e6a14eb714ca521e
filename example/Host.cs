// The host: it does Unity's part and the scenes' part for the game's scripts on the stand-in engine.
// It builds each scene from the table below, fills the scripts' inspector fields with blank
// placeholders, and plays the commands read from standard input, one a line.
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	/// <summary>
	/// The scripts of every hunt scene; all five hunt scenes in the table below share this one
	/// array.
	/// </summary>
	static readonly string[] hunting = { "Settings", "Alert", "region1", "region2", "region3", "Simple", "Simple2", "Simple3", "Head", "WheelsMotion" };
	/// <summary>
	/// Maps a scene name to the script type names that Build adds, one object each. A scene missing
	/// from the table, such as "Empty", loads with no objects at all.
	/// </summary>
	static readonly Dictionary<string, string[]> scenes = new Dictionary<string, string[]> {
		{ "Splash", new[] { "Splash1" } },
		{ "Main Menu", new[] { "MainMenu", "MainMenuni", "AnklysaurusRotation", "CameraRotation" } },
		{ "Level Selection", new[] { "levelSelection" } },
		{ "Shop", new[] { "Shop1", "WeaponModelRotate" } },
		{ "Safari Dino Hunting", hunting },
		{ "Desert Dino Hunting", hunting },
		{ "Desert Dino Hunting 1", hunting },
		{ "Safari Dino Hunting 1", hunting },
		{ "Desert Dino Hunting 2", hunting },
	};
	// Placeholders that the scenes hold hidden at first.
	static readonly string[] hidden = { "morePanel", "text", "BuyPanel2", "BuyPanel3", "BuyPanel4", "BuyPanel5", "BuyPanel6", "EnoughCashImage", "gameOverPanel", "pausePanel", "bloodPanel" };
	/// <summary>
	/// Field types that Wire fills with a fresh named instance, never shared and never placed in
	/// the scene.
	/// </summary>
	static readonly Type[] assets = { typeof (AudioClip), typeof (AnimationClip), typeof (Texture), typeof (GUISkin) };
	/// <summary>
	/// Field types that Wire fills from an object found by name, making a placeholder when none
	/// exists. Fields of any other type keep their initial value.
	/// </summary>
	static readonly Type[] parts = { typeof (GameObject), typeof (Transform), typeof (Image), typeof (Text), typeof (AudioSource) };
	/// <summary>
	/// Set by Build during a frame so that Step knows that frame loaded a scene and plays one more
	/// frame for it.
	/// </summary>
	static bool built;

	public static void Main (string[] args)
	{
		Open (args.Length > 0 ? args [0] : "Splash");
		string line;
		// Stops at the end of input or once a script calls Application.Quit.
		while (!Application.quit && (line = Console.ReadLine ()) != null) {
			Run (line);
		}
	}

	// Loads the scene and plays its first frame.
	public static void Open (string scene)
	{
		Engine.build = Build;
		Engine.Load (scene);
		Step ();
	}

	public static void Run (string line)
	{
		// Five nulls are appended so that words[1] to words[4] can always be read, with null for a
		// missing argument. A blank line leaves words[0] null, which the null case returns on
		// without playing a frame.
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries).Concat (new string[5]).ToArray ();
		// The first object in Engine.objects with that name, or null when there is none or no
		// second word.
		var o = Engine.objects.FirstOrDefault (g => g.name == words [1]);
		switch (words [0]) {
		case null:
			return;
		case "click":
			// Searches scripts in object order and takes the first that declares a public
			// parameterless instance method with the button's handler name. DeclaredOnly leaves
			// inherited methods unmatched.
			var button = Engine.objects.SelectMany (g => g.GetComponents<MonoBehaviour> ())
				.Select (s => (script: s, method: s.GetType ().GetMethod (words [1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes)))
				.FirstOrDefault (b => b.method != null);
			if (button.method == null) {
				Console.WriteLine ("no button " + words [1]);
				return;
			}
			button.method.Invoke (button.script, null);
			// As in Unity, the level that a button loads replaces the scene before the next frame.
			if (Engine.pending != null) {
				// Load clears pending and builds the new scene, so the Step at the end of Run
				// plays that scene's first frame.
				Engine.Load (Engine.pending);
			}
			break;
		case "key":
			KeyCode key;
			if (!Enum.TryParse (words [1], true, out key)) {
				Console.WriteLine ("no key " + words [1]);
				return;
			}
			// The key counts as down only during the next frame, which clears it.
			Engine.Press (key);
			break;
		case "wait":
			// Frames = seconds / frameTime, rounded: "wait 2.9" plays 145 frames and "wait 0.04"
			// plays 2. With no argument it plays none. Returning here skips the extra Step below,
			// so the count is exact.
			for (int frame = (int)Math.Round (float.Parse (words [1] ?? "0") / Engine.frameTime); frame > 0; frame--) {
				Step ();
			}
			return;
		case "hit":
			var other = Engine.objects.FirstOrDefault (g => g.name == words [2]);
			if (o == null || other == null) {
				Console.WriteLine ("no object " + (o == null ? words [1] : words [2]));
				return;
			}
			Hit (o, other);
			break;
		case "shoot":
			if (o == null) {
				Console.WriteLine ("no object " + words [1]);
				return;
			}
			// A new object named as Unity names a prefab clone, carrying AS_Bullet. Hit sends the
			// collision both ways, so the bullet's script removes the bullet and any target that
			// has a hoMove.
			var bullet = Make ("AS_Bullet(Clone)");
			bullet.AddComponent<AS_Bullet> ();
			Hit (bullet, o);
			break;
		case "add":
			// Add returns null for a name that is not a MonoBehaviour type in the game's assembly.
			if (Add (words [1]) == null) {
				Console.WriteLine ("no script " + words [1]);
				return;
			}
			break;
		case "move":
			if (o == null) {
				Console.WriteLine ("no object " + words [1]);
				return;
			}
			// Only sets the position; no frame is played.
			o.transform.position = new Vector3 (float.Parse (words [2]), float.Parse (words [3]), float.Parse (words [4]));
			return;
		case "show":
			Show ();
			return;
		default:
			Console.WriteLine ("no command " + words [0]);
			return;
		}
		// Click, key, hit, shoot and add end with one frame, so Start and Update see their effect.
		Step ();
	}

	// One frame, and the first frame of a scene that it loads.
	static void Step ()
	{
		// If a frame loads a scene, Build sets built and the loop plays another frame. The new
		// scene's scripts therefore Start before control returns.
		do {
			built = false;
			Engine.Frame ();
		} while (built);
	}

	static void Build (string scene)
	{
		// Set even for a scene the table lacks, so Step still plays that empty scene's first
		// frame.
		built = true;
		string[] scripts;
		if (scenes.TryGetValue (scene, out scripts)) {
			foreach (var script in scripts) {
				Add (script);
			}
		}
	}

	static void Hit (GameObject a, GameObject b)
	{
		// The first object gets the message first, and each side sees the other as
		// Collision.gameObject.
		a.SendMessage ("OnCollisionEnter", new Collision (b));
		b.SendMessage ("OnCollisionEnter", new Collision (a));
	}

	static GameObject Make (string name)
	{
		var o = new GameObject (name);
		// Every object gets an AudioSource and an Animation, so scripts' GetComponent calls for
		// them find one and Show can report them.
		o.AddComponent<AudioSource> ();
		o.AddComponent<Animation> ();
		return o;
	}

	// An object with the script, its inspector fields wired to placeholders.
	public static MonoBehaviour Add (string name)
	{
		// Looks the name up in the assembly that holds Settings, the game's scripts.
		var type = typeof (Settings).Assembly.GetType (name);
		if (type == null || !type.IsSubclassOf (typeof (MonoBehaviour))) {
			return null;
		}
		var o = Make (name);
		// Every script object also gets a NavMeshAgent.
		o.AddComponent<NavMeshAgent> ();
		var script = (MonoBehaviour)o.AddComponent (type);
		// Only public fields declared by the script's own type are wired; inherited and non-public
		// fields stay as they are.
		foreach (var field in type.GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
			// For scripts whose names start with "Simple", the field target is wired to the object
			// "jeep". Every other field is wired to an object named after the field, so same-named
			// fields of different scripts share one object.
			var value = Wire (field.FieldType, name.StartsWith ("Simple") && field.Name == "target" ? "jeep" : field.Name);
			if (value != null) {
				field.SetValue (script, value);
			}
		}
		return script;
	}

	static object Wire (Type type, string name)
	{
		if (assets.Contains (type)) {
			var asset = (UnityEngine.Object)Activator.CreateInstance (type);
			asset.name = name;
			return asset;
		}
		if (!parts.Contains (type)) {
			return null;
		}
		// Reuses any object of that name, including one made by Add for a script.
		var o = Engine.objects.FirstOrDefault (g => g.name == name) ?? Placeholder (name);
		// A GameObject field gets the object itself. A component field gets the object's existing
		// component of that type, or a new one; for example, a Transform field gets its own
		// transform.
		return type == typeof (GameObject) ? o : o.GetComponent (type) ?? o.AddComponent (type);
	}

	static GameObject Placeholder (string name)
	{
		var o = Make (name);
		o.SetActive (!hidden.Contains (name));
		if (name == "LoadingBar") {
			// A loading bar starts empty, where an Image's fill otherwise starts at 1.
			o.AddComponent<Image> ().fillAmount = 0;
		}
		if (name == "levelCompletedAudio" || name == "gameOverAudio") {
			// These audio sources start disabled, which Show reports as "audio off".
			o.GetComponent<AudioSource> ().enabled = false;
		}
		if (name == "jeep" || name.StartsWith ("dino")) {
			// AS_Bullet counts and removes any object that has a hoMove, so a shot at the jeep or
			// a "dino" object kills it.
			o.AddComponent<hoMove> ();
		}
		// Tags let FindGameObjectWithTag find these two; every other placeholder stays "Untagged".
		o.tag = name == "jeep" ? "Jeep" : name == "player" ? "Player" : o.tag;
		return o;
	}

	static void Show ()
	{
		Console.WriteLine ("scene {0}, time scale {1}, listener {2}, volume {3}", Application.loadedLevelName, Time.timeScale, AudioListener.pause ? "paused" : "on", AudioListener.volume);
		foreach (var o in Engine.objects) {
			var line = o.name + (o.activeSelf ? ": active" : ": hidden");
			if (o.tag != "Untagged") {
				line += ", tag " + o.tag;
			}
			// Positions within 0.005 of the origin are left out.
			if (o.transform.position.magnitude > 0.005f) {
				line += ", position " + o.transform.position;
			}
			// Printed only when the rotation is not the identity; q and -q are the same turn,
			// hence the absolute value of w.
			if (Math.Abs (o.transform.rotation.w) < 0.99999f) {
				line += ", rotation " + o.transform.rotation;
			}
			var text = o.GetComponent<Text> ();
			// The implicit bool is false for a missing or destroyed component.
			if (text) {
				line += ", text \"" + text.text + (text.enabled ? "\" shown" : "\" hidden");
			}
			var image = o.GetComponent<Image> ();
			if (image) {
				line += ", fill " + image.fillAmount.ToString ("0.###");
			}
			var audio = o.GetComponent<AudioSource> ();
			if (audio) {
				// An enabled source that is not playing adds nothing to the line.
				line += !audio.enabled ? ", audio off" : audio.isPlaying ? ", audio plays" : "";
			}
			var animation = o.GetComponent<Animation> ();
			if (animation && animation.playing != null) {
				line += ", animation " + animation.playing;
			}
			var walker = o.GetComponent<hoMove> ();
			if (walker && walker.stopped) {
				line += ", hoMove stopped";
			}
			Console.WriteLine (line);
		}
		Console.WriteLine ("prefs: " + string.Join (", ", PlayerPrefs.all.Select (p => p.Key + " = " + p.Value)));
	}
}
