// Stand-in for the Unity player: starts the game on the menu scene of the engine stand-in and
// plays it from typed commands, one a line, printing the scene after each one.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program {

	const float frame = 1f / 60;

	static void Main () {
		Screen.width = 1280;
		Screen.height = 720;
		Scenes.Register ();
		Engine.Load ("menu");
		Engine.Frame (frame);
		Show ();
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			Command (line.Trim ());
			if (!Engine.quit)
				Show ();
		}
	}

	static void Command (string line) {
		string[] words = line.Split (' ', 2);
		string rest = words.Length > 1 ? words[1].Trim () : "";
		Vector2? at;
		float seconds;
		switch (words[0]) {
		case "tap":
			if ((at = Point (rest)) != null) {
				Finger (TouchPhase.Began, at.Value, 0);
				Finger (TouchPhase.Ended, at.Value, 0);
			}
			break;
		case "swipe":
			// 40 pixels up in a frame is 2400 pixels a second.
			if ((at = Point (rest)) != null) {
				Finger (TouchPhase.Began, at.Value, 0);
				Finger (TouchPhase.Moved, new Vector2 (at.Value.x, at.Value.y + 40), 40);
				Finger (TouchPhase.Ended, new Vector2 (at.Value.x, at.Value.y + 40), 0);
			}
			break;
		case "back":
			Input.keysDown = new[] { KeyCode.Escape };
			Engine.Frame (frame);
			Input.keysDown = new KeyCode[0];
			Engine.Frame (frame);
			break;
		case "wait":
			if (float.TryParse (rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
				for (int i = 0; i < Math.Round (seconds / frame); i++)
					Engine.Frame (frame);
			else
				Console.WriteLine ("wait takes seconds: wait 1.5");
			break;
		case "":
			break;
		default:
			Console.WriteLine ("unknown command " + words[0] + ": tap NAME, tap X Y, swipe NAME, back, wait S");
			break;
		}
	}

	// A screen point "X Y", or the centre of the active object of that name as seen on screen.
	static Vector2? Point (string what) {
		string[] xy = what.Split (' ');
		float x, y;
		if (xy.Length == 2 && float.TryParse (xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && float.TryParse (xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
			return new Vector2 (x, y);
		GameObject go = GameObject.Find (what);
		if (go == null) {
			Console.WriteLine ("no object " + what);
			return null;
		}
		Vector3 p = GameObject.Find ("Main Camera").GetComponent<Camera> ().WorldToScreenPoint (go.transform.position);
		return new Vector2 (p.x, p.y);
	}

	// One frame of a finger at a screen point; landing is also a mouse-button press.
	static void Finger (TouchPhase phase, Vector2 at, float up) {
		Input.mouseButtonDown = phase == TouchPhase.Began;
		Input.mousePosition = at;
		Input.touches = new[] { new Touch { phase = phase, position = at, deltaPosition = new Vector2 (0, up), deltaTime = frame } };
		Engine.Frame (frame);
		Input.mouseButtonDown = false;
		Input.touches = new Touch[0];
	}

	static void Show () {
		Console.WriteLine ("scene " + Application.loadedLevelName);
		foreach (GameObject go in Engine.objects.Where (o => o.activeSelf)) {
			string line = "  " + go.name;
			SpriteRenderer sprite = go.GetComponent<SpriteRenderer> ();
			if (sprite != null && sprite.sprite != null)
				line += " sprite=" + sprite.sprite.texture.name;
			GUIText text = go.GetComponent<GUIText> ();
			if (text != null)
				line += " text=\"" + text.text + "\"";
			Animator animator = go.GetComponent<Animator> ();
			if (animator != null)
				line += string.Concat (animator.flags.Select (f => " " + f.Key + "=" + f.Value));
			Console.WriteLine (line);
		}
		Console.WriteLine ();
	}
}
