using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The host's part: builds a scene, runs frames and delivers button clicks, one typed command a line.</summary>
public static class Program {
	static string[] int_keys = { "first_time", "total_coins", "air_strike_count", "medic_pack_count", "tut", "yes_no_rate_us", "rate_us_pressed", "levels_unlocked", "language_selected", "consent_taken_or_not" };
	static string[] string_keys = { "Music", "Sound", "which_country" };

	public static void Main () {
		HashSet<GameObject> seen = new HashSet<GameObject> ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			HashSet<GameObject> before = Active ();
			try {
				Run (w);
			} catch (Exception e) {
				Console.WriteLine ("Error: " + (e.InnerException ?? e).Message);
			}
			if (w.Length > 0 && (w [0] == "menu" || w [0] == "game")) {
				before.Clear ();
				seen = new HashSet<GameObject> (Scenes.named.Values);
			}
			HashSet<GameObject> after = Active ();
			List<GameObject> appeared = after.Except (before).ToList ();
			List<GameObject> gone = before.Except (after).ToList ();
			Report ("showed", appeared.Where (seen.Contains));
			Report ("created", appeared.Where (o => !seen.Contains (o)));
			Report ("hid", gone.Where (o => o != null));
			Report ("destroyed", gone.Where (o => o == null));
			seen.UnionWith (appeared);
		}
	}

	static void Run (string[] w) {
		switch (w.FirstOrDefault ()) {
		case "menu":
			Scenes.MainMenu ();
			break;
		case "game":
			Scenes.Game (w.Length > 1 && w [1] == "rocket");
			break;
		case "press":
			if (w.Length < 4)
				Scenes.named [w [1]].SendMessage (w [2]);
			else if (int.TryParse (w [3], out int number))
				Scenes.named [w [1]].SendMessage (w [2], number);
			else
				Scenes.named [w [1]].SendMessage (w [2], Scenes.named [w [3]]);
			break;
		case "frames":
			for (int i = int.Parse (w [1]); i > 0; i--)
				Engine.Frame ();
			break;
		case "slider":
			Scenes.named ["zoom_slider"].GetComponent<Slider> ().value = float.Parse (w [1], CultureInfo.InvariantCulture);
			break;
		case "aim":
			Camera.main.transform.LookAt (Scenes.named [w [1]].transform.position);
			break;
		case "state":
			foreach (string key in int_keys.Where (PlayerPrefs.HasKey))
				Console.WriteLine (key + " = " + PlayerPrefs.GetInt (key));
			foreach (string key in string_keys.Where (PlayerPrefs.HasKey))
				Console.WriteLine (key + " = " + PlayerPrefs.GetString (key));
			Console.WriteLine ("level_no = " + GameManager.level_no + ", make_weapon_selection = " + GameManager1.make_weapon_selection
				+ ", isMusicMute = " + GameManager1.isMusicMute + ", isSoundMute = " + GameManager1.isSoundMute + ", language_number = " + language_changer.language_number);
			foreach (enemy_damage enemy in UnityEngine.Object.FindObjectsOfType (typeof(enemy_damage)))
				Console.WriteLine (enemy.gameObject.name + " health = " + enemy.health);
			foreach (fade shade in UnityEngine.Object.FindObjectsOfType (typeof(fade)))
				Console.WriteLine ("fade alpha = " + shade.GetComponent<Image> ().color.a);
			break;
		default:
			Console.WriteLine ("commands: menu, game [rocket], press OBJECT METHOD [ARG], frames N, slider V, aim OBJECT, state");
			break;
		}
	}

	static HashSet<GameObject> Active () {
		return new HashSet<GameObject> (UnityEngine.Object.FindObjectsOfType (typeof(GameObject)) as GameObject[]);
	}

	static void Report (string what, IEnumerable<GameObject> objects) {
		if (objects.Any ())
			Console.WriteLine (what + ": " + string.Join (", ", objects.Select (o => o.name)));
	}
}
