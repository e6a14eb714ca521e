using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts as the game does, with its statics as at start-up and no saved PlayerPrefs, then
// opens a scene through the host and drives it with the host's commands.
public abstract class GameTest
{
	protected static readonly string[] huntScenes = { "Safari Dino Hunting", "Desert Dino Hunting", "Desert Dino Hunting 1", "Safari Dino Hunting 1", "Desert Dino Hunting 2" };
	readonly StringWriter output = new StringWriter ();

	// The statics as they are at start-up. The lists among them are emptied by each scene load.
	static readonly (FieldInfo field, object value)[] start = typeof (Settings).Assembly.GetTypes ().Concat (typeof (Engine).Assembly.GetTypes ())
		.SelectMany (t => t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where (f => !f.IsLiteral && !f.IsInitOnly).Select (f => (f, f.GetValue (null))).ToArray ();

	protected GameTest ()
	{
		foreach (var (field, value) in start) {
			field.SetValue (null, value);
		}
		PlayerPrefs.DeleteAll ();
		Console.SetOut (output);
	}

	protected static void Run (params string[] lines)
	{
		foreach (var line in lines) {
			Host.Run (line);
		}
	}

	// Goes hunting as a player does, through the level selection and the shop.
	protected static void Hunt (int level)
	{
		PlayerPrefs.SetString ("level" + (level - 1), "clear");
		Host.Open ("Level Selection");
		for (int i = 1; i < level; i++) {
			Run ("click nextButton");
		}
		Run ("click goHuntButton", "click goHuntButton");
	}

	protected static GameObject Get (string name)
	{
		return Engine.objects.FirstOrDefault (o => o.name == name);
	}

	protected static bool Shown (string name)
	{
		return Get (name).activeSelf;
	}

	protected static T Part<T> (string name) where T : Component
	{
		return Get (name).GetComponent<T> ();
	}

	protected string Printed { get { return output.ToString (); } }

	// The printed lines of one kind, such as "Ad" or "OpenURL".
	protected string[] Lines (string kind)
	{
		return Printed.Split ('\n').Select (l => l.TrimEnd ('\r')).Where (l => l.StartsWith (kind + " ")).ToArray ();
	}
}
