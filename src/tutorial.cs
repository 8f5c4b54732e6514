/*
 * Runs a first-run tutorial tracked by the "tut" PlayerPrefs stage and a static flag other scripts
 * can read. Start shows the move panel only at stage 0, and shoot_tut, shoot_enemy and
 * complete_tut each hide the other panels and show the next. complete_tut stores stage 3, clears
 * the flag, hides this object and enables MouseLook on the Player.
 */
using UnityEngine;

public class tutorial : MonoBehaviour {
	public static bool is_tut_running = false;
	public GameObject move_tut_panel;
	public GameObject aim_tut_panel;
	public GameObject shoot_tut_panel;
	// Use this for initialization
	void Start () {
		// GetInt gives 0 for a missing key, so the tutorial shows on first launch; storing 1 at
		// once keeps it from replaying after a quit.
		if (PlayerPrefs.GetInt ("tut") == 0) {
			move_tut_panel.SetActive (true);
			PlayerPrefs.SetInt ("tut", 1);
			is_tut_running = true;

		}
	}

	public void move_tut()
	{

	}

	public void shoot_tut()
	{
		PlayerPrefs.SetInt ("tut", 2);

		aim_tut_panel.SetActive (true);
		if (shoot_tut_panel.activeInHierarchy) {
			shoot_tut_panel.SetActive (false);
		}
		if (move_tut_panel.activeInHierarchy) {
			move_tut_panel.SetActive (false);
		}
		aim_tut_panel.SetActive (true);
	}

	public void shoot_enemy()
	{
			aim_tut_panel.SetActive (false);
		if (aim_tut_panel.activeInHierarchy) {
			aim_tut_panel.SetActive (false);
		}
		if (move_tut_panel.activeInHierarchy) {
			move_tut_panel.SetActive (false);
		}
		shoot_tut_panel.SetActive (true);
	}
	
	public void complete_tut()
	{
		PlayerPrefs.SetInt ("tut", 3);
		shoot_tut_panel.SetActive (false);
		if (aim_tut_panel.activeInHierarchy) {
			aim_tut_panel.SetActive (false);
		}
		if (move_tut_panel.activeInHierarchy) {
			move_tut_panel.SetActive (false);
		}
		if (shoot_tut_panel.activeInHierarchy) {
			shoot_tut_panel.SetActive (false);
		}
		is_tut_running = false;
		this.gameObject.SetActive (false);
		GameObject.FindGameObjectWithTag ("Player").GetComponent<MouseLook> ().enabled = true;

	}


}
