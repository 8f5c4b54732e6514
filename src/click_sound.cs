using UnityEngine;

public class click_sound : MonoBehaviour {
	void Click () {
		if (!GameManager1.isSoundMute) {
			GetComponent<AudioSource> ().Play ();
		}
	}
}
