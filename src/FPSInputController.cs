/*
 * Connects UI controls to the player: Start caches the GUI components on the "ingamegui" object,
 * Update sends a fade when the zoom slider crosses 0.05, and shoot_pressed fires the gun.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent (typeof (FPSController))]
public class FPSInputController : MonoBehaviour
{
    private GunHanddle gunHanddle;
	public Slider zoom_slider;
	private InGameGUI gui_script;
	private store store_script;
	/// <summary>
	/// Remembers which side of the 0.05 threshold the slider was last on, so fade_in is sent once
	/// per crossing rather than every frame.
	/// </summary>
	private bool called = false;
	private float rx;
	private float ry;
	public float TouchSensMult = 0.05f;

	private float native_width = 1280;
	private float native_height = 800;

	// Use this for initialization
	void Start ()
	{

		Screen.lockCursor = false;
		gui_script = GameObject.FindGameObjectWithTag ("ingamegui").GetComponent<InGameGUI>();
		store_script = GameObject.FindGameObjectWithTag ("ingamegui").GetComponent<store>();
		rx = Screen.width / native_width; 
		ry = Screen.height / native_height; 

	}

    void Awake()
    {
        gunHanddle = GetComponent<GunHanddle>();
    }

	// Update is called once per frame
	void Update ()
	{
		// The slider is checked only while the GUI is in mode 0.
		if (gui_script.Mode != 0)
			return;
		

		if (zoom_slider.value >= 0.05f && called == false) {
			GameObject.FindGameObjectWithTag ("fade").SendMessage ("fade_in");
			called = true;
		} else if (zoom_slider.value <= 0.05f && called == true) {
			GameObject.FindGameObjectWithTag ("fade").SendMessage ("fade_in");
			called = false;
		}
			
	}

	public void shoot_pressed ()
	{
        gunHanddle.Shoot();
        // A "tut" preference of 2 makes a shot notify the tutorial object.
        if (PlayerPrefs.GetInt ("tut") == 2) {
			GameObject.FindGameObjectWithTag ("tutorial").SendMessage ("complete_tut");
		}
	}

	public void zoom_pressed ()
	{
	}
}
