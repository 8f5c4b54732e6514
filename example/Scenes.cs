using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The two scenes, built in code as the host would load them: each object is named after the
/// field that holds it, or its tag; the fields are wired by those names; then one frame runs.
/// </summary>
public static class Scenes {
	public static Dictionary<string, GameObject> named = new Dictionary<string, GameObject> ();
	static List<Component> added = new List<Component> ();

	public static void MainMenu () {
		Begin ();
		Make ("camera", "MainCamera", null, typeof(Camera), typeof(AudioSource), typeof(click_sound));
		Make ("main_menu", null, null, typeof(main_menu_1));
		Make ("share", null, null, typeof(Share));
		foreach (string panel in new[] { "level_selection_panel", "setting_menu_panel", "main_menu_panel", "Weapon_Selection", "rate_us_panel", "languages_panel", "share_panel", "want_to_rate", "banner_panel", "env_obj" })
			Make (panel).SetActive (false);
		Make ("native_banner");
		Make ("not_enough_panel", null, null, typeof(nec_selection)).SetActive (false);
		Make ("store_panel", "store", null, typeof(store)).SetActive (false);
		Make ("ads_obj", "ads_obj", null, typeof(ads_service));
		foreach (string button in new[] { "settings_music_btn0", "settings_music_btn1", "settings_sound_btn0", "settings_sound_btn1" })
			Make (button, null, "setting_menu_panel", typeof(Image));
		Make ("top_bar");
		foreach (string key in new[] { "total_coins", "air_strike_count", "medic_pack_count" })
			Make (key, null, "top_bar", typeof(Text), typeof(show_values)).GetComponent<show_values> ().key = key;
		Wire ();
		Engine.Frame ();
	}

	public static void Game (bool rocket) {
		Begin ();
		Make ("camera", "MainCamera", null, typeof(Camera));
		Make ("ingamegui", "ingamegui", null, typeof(InGameGUI), typeof(store));
		Make ("fade", "fade", null, typeof(Image), typeof(fade));
		Make ("tutorial", "tutorial", null, typeof(tutorial));
		foreach (string panel in new[] { "move_tut_panel", "aim_tut_panel", "shoot_tut_panel" })
			Make (panel, null, "tutorial").SetActive (false);
		Make ("zoom_slider", null, null, typeof(Slider));
		Make ("rocket_damage_controller", "rocket_damage_controller", null, typeof(player_damage_controller));
		Make ("Player", "Player", null, typeof(FPSController), typeof(FPSInputController), typeof(GunHanddle), typeof(MouseLook));
		Make ("prefabs").SetActive (false);
		Make ("explosion", null, "prefabs");
		Make ("bullet", null, "prefabs", typeof(player_bullet_mover));
		Make ("rocket", null, "prefabs", typeof(player_bullet_mover)).GetComponent<player_bullet_mover> ().is_rocket = true;
		string[] targets = { "enemy", "body", "soldier", "barrel", "wall", "blocker" };
		string[] tags = { "Enemy", "body", "enemy_soldier", "explosion_barrel", "wall", "blocker" };
		for (int i = 0; i < targets.Length; i++)
			Make (targets [i], tags [i], i == 1 ? "enemy" : null, typeof(SphereCollider)).transform.position = new Vector3 (7 * i - 17.5f, 0, 20);
		named ["enemy"].AddComponent<enemy_damage> ();
		named ["soldier"].AddComponent<enemy_damage> ();
		added.Add (named ["barrel"].AddComponent<explosion_barrel> ());
		Wire ();
		GunHanddle gun = named ["Player"].GetComponent<GunHanddle> ();
		gun.damage = 50;
		gun.bullet = named [rocket ? "rocket" : "bullet"];
		Engine.Frame ();
	}

	static void Begin () {
		Engine.Clear ();
		named.Clear ();
		added.Clear ();
	}

	static GameObject Make (string name, string tag = null, string parent = null, params Type[] components) {
		GameObject made = new GameObject (name);
		made.tag = tag ?? made.tag;
		made.transform.parent = parent == null ? null : named [parent].transform;
		foreach (Type type in components)
			added.Add ((Component)typeof(GameObject).GetMethod ("AddComponent").MakeGenericMethod (type).Invoke (made, null));
		return named [name] = made;
	}

	// Sets each inspector field that names a scene object (name0 and name1 for an array).
	static void Wire () {
		foreach (Component c in added)
			foreach (FieldInfo f in c.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public)) {
				if (f.FieldType == typeof(GameObject))
					f.SetValue (c, named.GetValueOrDefault (f.Name));
				else if (f.FieldType == typeof(GameObject[]))
					f.SetValue (c, new[] { named [f.Name + "0"], named [f.Name + "1"] });
				else if (f.FieldType == typeof(Slider))
					f.SetValue (c, named [f.Name].GetComponent<Slider> ());
			}
	}
}
