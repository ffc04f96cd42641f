/*
 * Runs the game as a text loop. Main installs the scene table, boots the host with a prefs file
 * and prints the view. It then echoes each non-blank input line, hands it to Run, which turns it
 * into Host input, and prints the view again. Show also empties Host.output, so each message
 * appears once.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: hosts the scenes, reads one command a line from standard input and prints the view
/// after each, until the input ends or the game quits.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		// Boot loads scene 0 from Host.scenes, so the table must be installed first.
		Scenes.Install ();
		Host.Boot ("PlayerPrefs.txt");
		Show ();
		string line;
		while (!Host.quit && (line = Console.ReadLine ()) != null) {
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			Console.WriteLine ("> " + line);
			Run (words);
			Show ();
		}
	}

	static void Run (string[] words)
	{
		// Find searches only active objects, so a name inside a closed dialog gives null and falls
		// through to the message below.
		GameObject target = words.Length > 1 ? GameObject.Find (words [1]) : null;
		switch (words [0]) {
		case "back":
			Host.Back ();
			return;
		case "wait" when words.Length == 2:
			Host.Wait (Number (words [1]));
			return;
		case "tap" when target:
			Host.Tap (target.transform.position);
			return;
		case "drag" when target && words.Length == 4:
			Host.Drag (target.transform.position, Number (words [2]), Number (words [3]));
			return;
		case "send" when target && words.Length == 3:
			target.SendMessage (words [2]);
			return;
		}
		// With a found target or no name, the usage text is shown: "drag Undo 1" finds Undo but
		// has three words. A name that finds nothing, as in "tap Nope", gives "no active object
		// named Nope".
		Console.WriteLine (target || words.Length < 2 ? "commands: tap NAME | drag NAME DX DY | back | wait SECONDS | send NAME MESSAGE" : "no active object named " + words [1]);
	}

	static float Number (string word)
	{
		// The invariant culture makes "0.5" parse the same under any locale.
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	static void Show ()
	{
		Console.WriteLine ("scene " + Application.loadedLevelName);
		Console.Write (Scenes.Board ());
		foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text> ())
			Console.WriteLine ("text " + text.gameObject.name + ": " + text.text);
		foreach (GameObject dialog in GameObject.FindGameObjectsWithTag ("Dialog"))
			Console.WriteLine ("dialog " + dialog.name);
		foreach (SpriteRenderer sprite in UnityEngine.Object.FindObjectsOfType<SpriteRenderer> ())
			Console.WriteLine ("sprite " + sprite.gameObject.name + ": " + sprite.sprite.name);
		foreach (string line in Host.output)
			Console.WriteLine (line);
		Host.output.Clear ();
		Console.WriteLine ();
	}
}
