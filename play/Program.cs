// The engine's part and no more: creates the behaviour named on the command line (Main when none
// is), gives its textures blank placeholders and starts it. Each line of standard input names the
// button to hold and/or a frame count ("右 30", "跳", "50"); after it, what the last frame showed.
using System;
using System.Reflection;
using UnityEngine;

public static class Program {
	public static MonoBehaviour Load (string name) {
		var game = (MonoBehaviour) Activator.CreateInstance (Type.GetType (name));
		foreach (var field in game.GetType ().GetFields ()) {
			if (field.FieldType == typeof (Texture)) {
				field.SetValue (game, new Texture { name = field.Name });
			}
		}
		Call (game, "Start");
		return game;
	}

	// One frame as Unity runs it, with that button held (none for null).
	public static void Frame (MonoBehaviour game, string button) {
		GUI.held = button;
		GUI.screen.Clear ();
		Call (game, "FixedUpdate");
		Call (game, "Update");
		Call (game, "OnGUI");
	}

	static void Call (MonoBehaviour game, string method) {
		game.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke (game, null);
	}

	static void Main (string[] args) {
		var game = Load (args.Length > 0 ? args[0] : "Main");
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string button = null;
			int frames = 1;
			foreach (var word in line.Split (' ', StringSplitOptions.RemoveEmptyEntries)) {
				if (!int.TryParse (word, out frames)) {
					button = word;
					frames = 1;
				}
			}
			for (int i = 0; i < frames; i++) {
				Frame (game, button);
			}
			Console.WriteLine (string.Join (" | ", GUI.screen));
		}
	}
}
