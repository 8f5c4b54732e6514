using UnityEngine;
using UnityEngine.UI;

public class show_values : MonoBehaviour {
	public string key;

	public void show () {
		GetComponent<Text> ().text = PlayerPrefs.GetInt (key).ToString ();
	}
}
