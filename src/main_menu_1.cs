/*
 * Runs the main menu scene. Awake seeds default PlayerPrefs values, and Start picks the first
 * visible panel and loads the saved mute and unlock state. The public handlers, called from UI
 * buttons, switch screens by turning panel GameObjects on and off, and most of them send
 * banner_panel a screen_change message and play a click through Camera.main. Choices are saved in
 * PlayerPrefs keys and copied into static fields on GameManager1, GameManager and language_changer
 * for other code to read. Ads, the store and sharing are reached by looking up objects and
 * messaging them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class main_menu_1 : MonoBehaviour {

	public GameObject native_banner;
	/// <summary>
	/// Static, so the value Awake copies from can_ignore_country can be read without a reference to
	/// this component.
	/// </summary>
	public static bool ignore_country=false;
	public bool can_ignore_country = false;
	public GameObject banner_panel;
	/// <summary>
	/// Mission offset: level_btn_pressed adds mission_no times 30 to the number of the pressed
	/// button.
	/// </summary>
	public static int mission_no=0;
    bool isMusicMute;
    bool isSoundMute;
    #region panels and buttons


    public GameObject level_selection_panel, setting_menu_panel, main_menu_panel, Weapon_Selection, rate_us_panel, languages_panel,share_panel,not_enough_panel,store_panel,want_to_rate;
    public GameObject[] settings_music_btn;
    public GameObject[] settings_sound_btn;

    #endregion
    int level_no;

    Color default_color;
    GameObject ads_obj;
    public GameObject env_obj;
    int levels_unlocked = 1;

    /// <summary>
    /// Awake runs before any Start, so the defaults written by set_player_prefs exist before Start
    /// reads those keys.
    /// </summary>
    void Awake(){
		ignore_country = can_ignore_country;
		set_player_prefs ();
	}
	void Start () {
		banner_panel.SetActive (true);
		banner_panel.SendMessage ("screen_change",SendMessageOptions.DontRequireReceiver);
		// On the first launch only the language panel opens, and language_selection_panel shows
		// the main menu afterwards.
		if(!PlayerPrefs.HasKey("first_time")){
			PlayerPrefs.SetInt ("first_time", 1);
			languages_panel.SetActive (true);
			first_time = true;
		}else{
			main_menu_panel.SetActive (true);
		}
		if(!PlayerPrefs.HasKey("yes_no_rate_us")){
			PlayerPrefs.SetInt ("yes_no_rate_us", -1);
		}
        #region check for Music and sound
        // A stored "yes" means muted. Any other value, including a missing key, leaves the music
        // unmuted.
        if (PlayerPrefs.GetString("Music") == "yes")
        {

            isMusicMute = true;
        }
        else {
            isMusicMute= false;
        }
        if (PlayerPrefs.GetString("Sound") == "yes")
        {
            isSoundMute = true;
        }
        else {
            isSoundMute = false;
        }
        #endregion
        #region check if level unlocked

        // Seeding the key with 1 leaves the first level unlocked on a fresh install.
        if (!PlayerPrefs.HasKey("levels_unlocked"))
        {
            PlayerPrefs.SetInt("levels_unlocked", 1);
        }
        levels_unlocked = PlayerPrefs.GetInt("levels_unlocked");
        #endregion
        // If GameManager1 has left this flag set, level selection opens instead of the main menu.
        // Clearing the flag means the next load starts at the main menu again.
        if (GameManager1.make_weapon_selection) {
			GameManager1.make_weapon_selection = false;
			main_menu_panel.SetActive (false);
			level_selection_panel.SetActive (true);
		}
		if (GameObject.FindGameObjectWithTag ("ads_obj") != null) {
			ads_obj = GameObject.FindGameObjectWithTag ("ads_obj");
		}
		if (env_obj != null) {
			env_obj.SetActive (true);
		} else {
			print ("main_menu env_obj is missing");
		}
		// The buttons' own colour, taken before any click marks one black.
		default_color = settings_music_btn [0].GetComponent<Image> ().color;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		show_values[] texts = FindObjectsOfType (typeof(show_values)) as show_values[];
		foreach (show_values s in texts) {
			s.show ();
		}
		// Delayed by one second, after ads_obj has been looked up above.
		Invoke ("Show_Banner", 1f);
        StartCoroutine ("check_for_native");
	}
	/// <summary>
	/// Waits two frames, then hides native_banner if the stored country equals the named one and
	/// ignore_country is false.
	/// </summary>
	IEnumerator check_for_native(){
		yield return null;
		yield return null;
		if (PlayerPrefs.GetString ("which_country") == "Pakistan" && !ignore_country) {
			native_banner.SetActive (false);
		}
	}
	public void play_btn_presssed(){
        Show_Banner();
        banner_panel.SendMessage ("screen_change", SendMessageOptions.DontRequireReceiver);
		main_menu_panel.SetActive (false);
		level_selection_panel.SetActive (true);
		Camera.main.SendMessage ("Click");
	}
	public void show_pop_up(){
		rate_us_panel.SetActive (true);
	}

	/// <summary>
	/// 1 saves acceptance and opens the rating panel, and 0 saves refusal and quits. Any other
	/// value does nothing.
	/// </summary>
	public void yes_or_no(int answer){
		if (answer == 1) {
			want_to_rate.SetActive (false);
			PlayerPrefs.SetInt ("yes_no_rate_us", 1);
			show_pop_up ();
		} else if (answer == 0) {
			want_to_rate.SetActive (false);
			PlayerPrefs.SetInt ("yes_no_rate_us", 0);

			Application.Quit ();
		}
	}

	public void setting_btn_pressed(){
		banner_panel.SendMessage ("screen_change", SendMessageOptions.DontRequireReceiver);
		main_menu_panel.SetActive (false);
		setting_menu_panel.SetActive (true);
		Camera.main.SendMessage ("Click");
	}

	public void back_of_setting_pressed(){
		banner_panel.SendMessage ("screen_change", SendMessageOptions.DontRequireReceiver);
		setting_menu_panel.SetActive (false);
		main_menu_panel.SetActive (true);
		Camera.main.SendMessage ("Click");
	}
	/// <summary>
	/// Limits the rate prompt to once per loaded instance of this component.
	/// </summary>
	bool once;
	/// <summary>
	/// Branch order matters. A past rate click always leads to the share panel. Otherwise the first
	/// exit with the answer still at -1 shows the prompt, and a saved yes reopens the rating panel.
	/// Everything else, including a second exit after an unanswered prompt, shows the share panel.
	/// </summary>
	public void exit(){
		if (read_date.dev_release) {
			show_ads ();
		}
        if (PlayerPrefs.GetInt ("rate_us_pressed") == 1) {
			share_panel.SetActive (true);
		}else if (!once && PlayerPrefs.GetInt ("yes_no_rate_us") == -1) {
			want_to_rate.SetActive (true);
			once = true;
		} else if (PlayerPrefs.GetInt ("yes_no_rate_us") == 1) {
			show_pop_up ();
		} else {
			share_panel.SetActive (true);
		}
	}

	public void rate_us_btn_pressed(){
		Application.OpenURL (links.rate_us_link);
		// Once rate_us_pressed is 1, every later exit goes straight to the share panel.
		PlayerPrefs.SetInt ("rate_us_pressed", 1);
		Camera.main.SendMessage ("Click");
	}
	public void more_game_pressed(){
		Application.OpenURL (links.more_games_link1);
		Camera.main.SendMessage ("Click");
	}


	public void back_of_mission_pressed(){
		banner_panel.SendMessage ("screen_change", SendMessageOptions.DontRequireReceiver);
		main_menu_panel.SetActive (true);
		level_selection_panel.SetActive (false);
		Camera.main.SendMessage ("Click");
	}
    bool first_time;
    public void level_btn_pressed(int level_no_pressed)
    {
        banner_panel.SendMessage("screen_change", SendMessageOptions.DontRequireReceiver);
        level_no = level_no_pressed;
        // Example: with mission_no 2 and button 5, the level is 5 + 2 * 30 = 65.
        level_no = level_no + mission_no * 30;
        GameManager.level_no = level_no;

        level_selection_panel.SetActive(false);
        Weapon_Selection.SetActive(true);
        Camera.main.SendMessage("Click");
    }

	public void back_of_level_selection_pressed(){
		banner_panel.SendMessage ("screen_change", SendMessageOptions.DontRequireReceiver);
		main_menu_panel.SetActive (true);
		Camera.main.SendMessage ("Click");
	}
	#region setting music and sound

    /// <summary>
    /// Resets both music buttons to default_color, then paints the clicked one black. Each call
    /// flips the mute state, saves it as "yes" or "no" and copies it into GameManager1.
    /// </summary>
    public void music_clicked(GameObject button_clicked)
    {
		settings_music_btn [0].GetComponent<Image> ().color = default_color;
		settings_music_btn [1].GetComponent<Image> ().color= default_color;
		if (!isMusicMute)
        {
            Camera.main.SendMessage("Click");
            button_clicked.GetComponent<Image>().color = Color.black;
            isMusicMute = true;
            PlayerPrefs.SetString("Music", "yes");

            GameManager1.isMusicMute = true;
		}else{
			Camera.main.SendMessage ("Click");
			button_clicked.GetComponent<Image> ().color = Color.black;
            isMusicMute = false;
            PlayerPrefs.SetString("Music", "no");
            GameManager1.isMusicMute = false;
		}
	}

	/// <summary>
	/// Works like music_clicked, but for the sound buttons, the "Sound" key and
	/// GameManager1.isSoundMute.
	/// </summary>
	public void sound_clicked(GameObject sound_btnClicked){
		settings_sound_btn [0].GetComponent<Image> ().color = default_color;
		settings_sound_btn [1].GetComponent<Image> ().color= default_color;
        if (!isSoundMute)
        {
            Camera.main.SendMessage("Click");
            isSoundMute = true;
            sound_btnClicked.GetComponent<Image>().color = Color.black;
            PlayerPrefs.SetString("Sound", "yes");
           
            GameManager1.isSoundMute = true;
		}else{
			Camera.main.SendMessage ("Click");
            isSoundMute = false;
            sound_btnClicked.GetComponent<Image>().color = Color.black;
            PlayerPrefs.SetString("Sound", "no");
           
            GameManager1.isSoundMute = false;
		}
	}
	#endregion
	public void coins_add_pressed(){
		not_enough_panel.SetActive (true);
		// Passes main_menu_panel so nec_selection reopens it when its ok button is pressed.
		not_enough_panel.GetComponent<nec_selection> ().set_prev_panel (main_menu_panel);
	}
	public void show_ads(){
		if (ads_obj != null) {
			ads_obj.SendMessage ("start_ad");
		}
	}
	public void open_more_games1(){
		Application.OpenURL (links.more_games_link1);
	}
	/// <summary>
	/// Saves the chosen language id and passes it to language_changer before returning to the main
	/// menu.
	/// </summary>
	public void language_selection_panel(int lang_id){
		banner_panel.SendMessage ("screen_change", SendMessageOptions.DontRequireReceiver);
		PlayerPrefs.SetInt ("language_selected", lang_id);
		language_changer.language_number = lang_id;
		languages_panel.SetActive (false);
		main_menu_panel.SetActive (true);

	}
	public void language_change(){
		banner_panel.SendMessage ("screen_change", SendMessageOptions.DontRequireReceiver);
		languages_panel.SetActive (true);
		main_menu_panel.SetActive (false);
	}
	public void share_game(){
		Share share = FindObjectOfType(typeof(Share)) as Share;
		share.share_game ();
	}

	public void share_close_main_menu_pressed(){
		Application.Quit ();
	}
	public void privacy_btn(){
	}
	public void fb_btn(){
	}
	/// <summary>
	/// Looks ads_obj up again if Start found none, so the purchase message can still reach a tagged
	/// object that exists now.
	/// </summary>
	public void remove_ads(){
		if (ads_obj == null) {
			ads_obj = GameObject.FindGameObjectWithTag ("ads_obj");
		}
		if (ads_obj != null) {
			ads_obj.SendMessage ("buy_remove_ads");
		}
	}

	/// <summary>
	/// Turns on store_panel before the lookups. Each active menu panel is then sent to the tagged
	/// store object, and when several are active, level_selection_panel's message is sent last.
	/// </summary>
	public void medi_air_add_pressed(){
		banner_panel.SendMessage ("screen_change", SendMessageOptions.DontRequireReceiver);
		store_panel.SetActive (true);
		if (main_menu_panel.activeInHierarchy) {
			GameObject.FindGameObjectWithTag ("store").SendMessage ("prev_panel_rec", main_menu_panel);
		}
		if (setting_menu_panel.activeInHierarchy) {
			GameObject.FindGameObjectWithTag ("store").SendMessage ("prev_panel_rec", setting_menu_panel);
		}
		if (Weapon_Selection.activeInHierarchy) {
			GameObject.FindGameObjectWithTag ("store").SendMessage ("prev_panel_rec", Weapon_Selection);
		}
		if (level_selection_panel.activeInHierarchy) {
			GameObject.FindGameObjectWithTag ("store").SendMessage ("prev_panel_rec", level_selection_panel);
		}
	}

	/// <summary>
	/// Writes a default only for keys not yet present, so existing saved values are kept, then
	/// refreshes every show_values display.
	/// </summary>
	void set_player_prefs(){
		if (!PlayerPrefs.HasKey ("consent_taken_or_not")) {
			PlayerPrefs.SetInt ("consent_taken_or_not", 1);
		}
		if (!PlayerPrefs.HasKey ("which_country")) {
			PlayerPrefs.SetString ("which_country", string.Empty);
		}
		if (!PlayerPrefs.HasKey ("total_coins")) {
			PlayerPrefs.SetInt ("total_coins", 10);
		}
		if (!PlayerPrefs.HasKey ("air_strike_count")) {
			PlayerPrefs.SetInt ("air_strike_count", 2);
		}
		if (!PlayerPrefs.HasKey ("medic_pack_count")) {
			PlayerPrefs.SetInt ("medic_pack_count", 2);
		}
		if (!PlayerPrefs.HasKey ("rate_us_pressed")) {
			PlayerPrefs.SetInt ("rate_us_pressed", 0);
		}
		if (!PlayerPrefs.HasKey ("tut")) {
			PlayerPrefs.SetInt ("tut", 0);
		}
		show_values[] texts = FindObjectsOfType (typeof(show_values)) as show_values[];
		foreach (show_values s in texts) {
			s.show ();
		}
	}
	/// <summary>
	/// Shows the banner only if an ads object was found and read_date.dev_release is true.
	/// </summary>
	void Show_Banner(){
		if (ads_obj != null&&read_date.dev_release) {
			ads_obj.SendMessage ("show_fb_custom_banner");
		}
	}
	void Hide_Banner(){
		if (ads_obj != null) {
			ads_obj.SendMessage ("dispose_custom_banner");
		}
	}
}
