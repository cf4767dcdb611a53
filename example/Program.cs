// The host's part that Unity plays: opens a scene and turns each typed line into one frame
using System;
using System.Globalization;
using UnityEngine;

public static class Program {
	public static void Main (string[] args) {
		// With no argument the start screen opens.
		Scenes.Open (args.Length > 0 ? args[0] : "Start");
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Step (line);
		}
	}

	//Words: a button, NAME=VALUE for an axis, mouse=X,Y, A>B for a trigger contact, show
	public static void Step (string line) {
		bool show = false;
		foreach (string word in line.Split (' ', StringSplitOptions.RemoveEmptyEntries)) {
			// Both splits are made for every word, though only one case below uses each.
			string[] axis = word.Split ('='), contact = word.Split ('>');
			if (word == "show") {
				show = true;
			} else if (axis[0] == "mouse") {
				string[] xy = axis[1].Split (',');
				Engine.Mouse (float.Parse (xy[0], CultureInfo.InvariantCulture), float.Parse (xy[1], CultureInfo.InvariantCulture));
			} else if (axis.Length == 2) {
				Engine.Axis (axis[0], float.Parse (axis[1], CultureInfo.InvariantCulture));
			} else if (contact.Length == 2) {
				Engine.Touch (contact[0], contact[1]);
			} else {
				Engine.Press (word);
			}
		}
		// One frame runs after every word of the line is queued, so all of a line's input lands in
		// the same frame.
		Engine.Frame ();
		foreach (GameObject g in Engine.scene) {
			if (show && g.activeSelf) {
				Console.WriteLine (g.name + " " + g.transform.position + " " + g.transform.localEulerAngles + " " + g.transform.localScale);
			}
		}
	}
}
