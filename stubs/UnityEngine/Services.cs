// Stand-in for the Unity engine's device and services: sound, animation flags, vibration and the
// sign-in/leaderboard service print what happens instead of doing it; PlayerPrefs keeps ints in a
// file in the folder the program is run from.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	/// <summary>Plays nothing: prints a line when a sound starts, and counts its time while it plays.</summary>
	public class AudioSource : Component {
		public float time;
		bool playing;
		float delay = -1;

		public void Play () {
			delay = -1;
			Begin ();
		}

		public void PlayDelayed (float delay) {
			Stop ();
			this.delay = delay;
		}

		public void Stop () {
			playing = false;
			delay = -1;
			time = 0;
		}

		void Begin () {
			playing = true;
			time = 0;
			Console.WriteLine ("sound " + gameObject.name);
		}

		internal void Advance (float deltaTime) {
			if (delay >= 0) {
				delay -= deltaTime;
				if (delay <= 0) {
					delay = -1;
					Begin ();
				}
			} else if (playing)
				time += deltaTime;
		}
	}

	/// <summary>Keeps the flags that the scripts set, for the host to show.</summary>
	public class Animator : Component {
		public readonly Dictionary<string, bool> flags = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) {
			flags[name] = value;
		}
	}

	public static class Handheld {
		public static void Vibrate () {
			Console.WriteLine ("vibrate");
		}
	}

	/// <summary>The sign-in and leaderboard service: signing in always succeeds; the best score reported to each board is kept.</summary>
	public static class Social {
		public static readonly LocalUser localUser = new LocalUser ();
		static readonly Dictionary<string, long> best = new Dictionary<string, long> ();

		public static void ReportScore (long score, string board, Action<bool> callback) {
			if (localUser.authenticated) {
				best[board] = Math.Max (score, best.GetValueOrDefault (board));
				Console.WriteLine ("leaderboard " + board + ": reported " + score + ", best " + best[board]);
			} else
				Console.WriteLine ("leaderboard " + board + ": not signed in");
			callback (localUser.authenticated);
		}
	}

	public class LocalUser {
		public bool authenticated;

		public void Authenticate (Action<bool> callback) {
			authenticated = true;
			Console.WriteLine ("signed in");
			callback (true);
		}
	}

	/// <summary>Ints kept as key=value lines in PlayerPrefs.txt; a missing key reads 0.</summary>
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";

		public static int GetInt (string key) {
			return Read ().GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value) {
			Dictionary<string, int> prefs = Read ();
			prefs[key] = value;
			File.WriteAllLines (file, prefs.Select (p => p.Key + "=" + p.Value));
		}

		static Dictionary<string, int> Read () {
			if (!File.Exists (file))
				return new Dictionary<string, int> ();
			return File.ReadAllLines (file).Select (l => l.Split ('=')).ToDictionary (p => p[0], p => int.Parse (p[1]));
		}
	}
}
