using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest {
	static void Press (string method, object arg = null) => Get ("main_menu").SendMessage (method, arg);
	static bool Shown (string name) => Get (name).activeSelf;

	[Fact]
	public void Start_up_writes_defaults_once_and_opens_the_language_panel_on_the_first_run_only () {
		PlayerPrefs.SetInt ("total_coins", 50);
		Scenes.MainMenu ();
		Assert.Equal ("50", Get ("total_coins").GetComponent<Text> ().text);
		Assert.Equal ("2", Get ("air_strike_count").GetComponent<Text> ().text);
		Assert.True (Shown ("languages_panel"));
		Assert.False (Shown ("main_menu_panel"));
		Frames (58);
		Assert.DoesNotContain ("show_fb_custom_banner", log.ToString ());
		Frames (1);
		Assert.Contains ("show_fb_custom_banner", log.ToString ());

		GameManager1.make_weapon_selection = true;
		Scenes.MainMenu ();
		Assert.True (Shown ("level_selection_panel"));
		Assert.False (Shown ("languages_panel") || Shown ("main_menu_panel") || GameManager1.make_weapon_selection);
	}

	[Fact]
	public void The_native_banner_hides_two_frames_after_start_for_Pakistan_unless_the_country_is_ignored () {
		Scenes.MainMenu ();
		Frames (2);
		Assert.True (Shown ("native_banner"));
		PlayerPrefs.SetString ("which_country", "Pakistan");
		Scenes.MainMenu ();
		main_menu_1.ignore_country = true;
		Frames (2);
		Assert.True (Shown ("native_banner"));
		Scenes.MainMenu ();
		Frames (1);
		Assert.True (Shown ("native_banner"));
		Frames (1);
		Assert.False (Shown ("native_banner"));
	}

	[Fact]
	public void Play_opens_level_selection_and_its_back_returns () {
		Scenes.MainMenu ();
		Press ("play_btn_presssed");
		Assert.True (Shown ("level_selection_panel"));
		Assert.False (Shown ("main_menu_panel"));
		Assert.Contains ("AudioSource camera plays", log.ToString ());
		Press ("back_of_mission_pressed");
		Assert.True (Shown ("main_menu_panel"));
		Assert.False (Shown ("level_selection_panel"));
	}

	[Fact]
	public void A_level_button_counts_30_levels_a_mission_and_opens_weapon_selection () {
		Scenes.MainMenu ();
		main_menu_1.mission_no = 2;
		Press ("level_btn_pressed", 5);
		main_menu_1.mission_no = 0;
		Assert.Equal (65, GameManager.level_no);
		Assert.True (Shown ("Weapon_Selection"));
	}

	[Fact]
	public void Settings_opens_and_its_back_returns () {
		Scenes.MainMenu ();
		Press ("setting_btn_pressed");
		Assert.True (Shown ("setting_menu_panel"));
		Press ("back_of_setting_pressed");
		Assert.True (Shown ("main_menu_panel"));
		Assert.False (Shown ("setting_menu_panel"));
	}

	[Fact]
	public void Music_and_sound_toggle_the_saved_value_the_flag_and_the_colours_also_on_a_later_run () {
		Scenes.MainMenu ();
		Press ("music_clicked", Get ("settings_music_btn0"));
		Assert.Equal ("yes", PlayerPrefs.GetString ("Music"));
		Assert.True (GameManager1.isMusicMute);
		Assert.Equal (Color.black, Get ("settings_music_btn0").GetComponent<Image> ().color);
		Scenes.MainMenu ();
		Press ("music_clicked", Get ("settings_music_btn1"));
		Assert.Equal ("no", PlayerPrefs.GetString ("Music"));
		Assert.False (GameManager1.isMusicMute);
		Assert.Equal (new Color (1, 1, 1, 1), Get ("settings_music_btn0").GetComponent<Image> ().color);

		Press ("sound_clicked", Get ("settings_sound_btn0"));
		Assert.Equal ("yes", PlayerPrefs.GetString ("Sound"));
		log.GetStringBuilder ().Clear ();
		Press ("setting_btn_pressed");
		Assert.DoesNotContain ("plays", log.ToString ());
	}

	[Fact]
	public void Exit_shows_the_ad_then_the_share_panel_once_rated_else_the_question_once_else_the_popup () {
		Scenes.MainMenu ();
		Press ("exit");
		Assert.Contains ("start_ad", log.ToString ());
		Assert.True (Shown ("want_to_rate"));
		Assert.False (Shown ("share_panel"));
		Press ("exit");
		Assert.True (Shown ("share_panel"));
		Press ("yes_or_no", 1);
		Scenes.MainMenu ();
		Press ("exit");
		Assert.True (Shown ("rate_us_panel"));
		Scenes.MainMenu ();
		Press ("rate_us_btn_pressed");
		Assert.Contains ("OpenURL " + links.rate_us_link, log.ToString ());
		Press ("exit");
		Assert.True (Shown ("share_panel"));
		Assert.False (Shown ("rate_us_panel"));
		Press ("more_game_pressed");
		Assert.Contains ("OpenURL " + links.more_games_link1, log.ToString ());
		Press ("share_close_main_menu_pressed");
		Assert.EndsWith ("Quit\n", log.ToString ());
	}

	[Fact]
	public void The_rate_answer_1_opens_the_popup_0_quits_and_any_other_does_nothing () {
		Scenes.MainMenu ();
		Press ("yes_or_no", 7);
		Assert.Equal (-1, PlayerPrefs.GetInt ("yes_no_rate_us"));
		Press ("yes_or_no", 0);
		Scenes.MainMenu ();
		Assert.Equal (0, PlayerPrefs.GetInt ("yes_no_rate_us"));
		Assert.Contains ("Quit", log.ToString ());
		Assert.False (Shown ("rate_us_panel"));
		Press ("yes_or_no", 1);
		Assert.Equal (1, PlayerPrefs.GetInt ("yes_no_rate_us"));
		Assert.True (Shown ("rate_us_panel"));
	}

	[Fact]
	public void A_language_choice_is_saved_and_set_and_language_change_reopens_the_panel () {
		Scenes.MainMenu ();
		Press ("language_selection_panel", 3);
		Assert.Equal (3, PlayerPrefs.GetInt ("language_selected"));
		Assert.Equal (3, language_changer.language_number);
		Assert.True (Shown ("main_menu_panel"));
		Assert.False (Shown ("languages_panel"));
		Press ("language_change");
		Assert.True (Shown ("languages_panel"));
		Assert.False (Shown ("main_menu_panel"));
	}

	[Fact]
	public void The_store_opens_over_the_open_panel_and_its_ok_returns_to_it () {
		Scenes.MainMenu ();
		Press ("setting_btn_pressed");
		Press ("medi_air_add_pressed");
		Get ("setting_menu_panel").SetActive (false);
		Get ("store_panel").SendMessage ("ok_pressed");
		Assert.True (Shown ("setting_menu_panel"));
		Assert.False (Shown ("store_panel"));
	}

	[Fact]
	public void The_coins_plus_opens_the_not_enough_panel_and_its_ok_returns_to_the_main_menu () {
		PlayerPrefs.SetInt ("first_time", 1);
		Scenes.MainMenu ();
		Press ("coins_add_pressed");
		Assert.True (Shown ("not_enough_panel"));
		Get ("main_menu_panel").SetActive (false);
		Get ("not_enough_panel").SendMessage ("ok_pressed");
		Assert.True (Shown ("main_menu_panel"));
		Assert.False (Shown ("not_enough_panel"));
	}

	[Fact]
	public void Ads_and_remove_ads_reach_the_ad_service_and_sharing_carries_the_link () {
		Scenes.MainMenu ();
		Press ("show_ads");
		Press ("remove_ads");
		Press ("share_game");
		Assert.Contains ("ads: start_ad", log.ToString ());
		Assert.Contains ("ads: buy_remove_ads not paid", log.ToString ());
		Assert.Contains (links.rate_us_link, log.ToString ());
	}
}
