using UnityEngine;
using UnityEngine.UI;

public class fade : MonoBehaviour {
	Image image;

	void Awake () {
		image = GetComponent<Image> ();
	}

	void fade_in () {
		image.color = new Color (image.color.r, image.color.g, image.color.b, 1);
	}

	// Clears from opaque in half a second.
	void Update () {
		image.color = new Color (image.color.r, image.color.g, image.color.b, System.Math.Max (0, image.color.a - Time.deltaTime * 2));
	}
}
