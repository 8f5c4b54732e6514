using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests : SceneTest {
	static float Health (string name) => Get (name).GetComponent<enemy_damage> ().health;
	static float Fade () => Get ("fade").GetComponent<Image> ().color.a;

	static void Shoot (string target) {
		Camera.main.transform.LookAt (Get (target).transform.position);
		Get ("Player").SendMessage ("shoot_pressed");
		Frames (5);
	}

	[Fact]
	public void The_tutorial_runs_once_and_only_a_shot_at_step_2_completes_it () {
		Scenes.Game (false);
		Assert.True (Get ("move_tut_panel").activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("tut"));
		Get ("Player").SendMessage ("shoot_pressed");
		Get ("tutorial").SendMessage ("shoot_tut");
		Assert.Equal (2, PlayerPrefs.GetInt ("tut"));
		Assert.True (Get ("aim_tut_panel").activeSelf);
		Assert.False (Get ("move_tut_panel").activeSelf);
		Get ("tutorial").SendMessage ("shoot_enemy");
		Assert.True (Get ("shoot_tut_panel").activeSelf);
		Assert.False (Get ("aim_tut_panel").activeSelf);
		Get ("Player").GetComponent<MouseLook> ().enabled = false;
		Get ("Player").SendMessage ("shoot_pressed");
		Assert.Equal (3, PlayerPrefs.GetInt ("tut"));
		Assert.False (Get ("tutorial").activeSelf || Get ("shoot_tut_panel").activeSelf);
		Assert.True (Get ("Player").GetComponent<MouseLook> ().enabled);
		Scenes.Game (false);
		Assert.False (Get ("move_tut_panel").activeSelf);
	}

	[Fact]
	public void The_zoom_fades_once_a_crossing_and_only_while_playing () {
		Scenes.Game (false);
		Get ("zoom_slider").GetComponent<Slider> ().value = 0.5f;
		Frames (1);
		Assert.Equal (1, Fade ());
		Frames (30);
		Assert.Equal (0, Fade ());
		Get ("zoom_slider").GetComponent<Slider> ().value = 0;
		Frames (1);
		Assert.Equal (1, Fade ());
		Frames (30);
		Get ("ingamegui").GetComponent<InGameGUI> ().Mode = 1;
		Get ("zoom_slider").GetComponent<Slider> ().value = 0.5f;
		Frames (1);
		Assert.Equal (0, Fade ());
	}

	[Fact]
	public void A_bullet_damages_bodies_enemies_and_soldiers_explodes_barrels_and_leaves_walls () {
		Scenes.Game (false);
		Shoot ("body");
		Assert.Equal (50, Health ("enemy"));
		Shoot ("enemy");
		Assert.False (Get ("enemy"));
		Shoot ("soldier");
		Assert.Equal (50, Health ("soldier"));
		Shoot ("wall");
		Assert.True (Get ("wall"));
		Shoot ("barrel");
		Assert.False (Get ("barrel"));
		Assert.Equal (1, Count ("explosion(Clone)"));
		Assert.Equal (0, Count ("bullet(Clone)"));
	}

	[Fact]
	public void A_shot_at_nothing_is_removed () {
		Scenes.Game (false);
		Get ("Player").SendMessage ("shoot_pressed");
		Assert.Equal (1, Count ("bullet(Clone)"));
		Frames (1);
		Assert.Equal (0, Count ("bullet(Clone)"));
		Assert.Equal (0, Count ("explosion(Clone)"));
	}

	[Fact]
	public void A_rocket_tells_the_controller_once_at_a_barrel_and_deals_fixed_damage_on_bodies_and_soldiers () {
		Scenes.Game (true);
		Get ("soldier").transform.position = new Vector3 (3.5f, 0, 23);
		Get ("enemy").transform.position = new Vector3 (3.5f, 0, 31);
		Shoot ("barrel");
		Assert.False (Get ("barrel"));
		Assert.Equal (2, Count ("explosion(Clone)"));
		Assert.Equal (100 - 5010, Health ("soldier"));
		Assert.Equal (100 - 1500, Health ("enemy"));
		Shoot ("wall");
		Assert.Equal (2, Count ("explosion(Clone)"));
		Scenes.Game (true);
		Shoot ("body");
		Shoot ("soldier");
		Assert.Equal (100 - 1500, Health ("enemy"));
		Assert.Equal (100 - 5010, Health ("soldier"));
		Assert.Equal (2, Count ("explosion(Clone)"));
	}
}
