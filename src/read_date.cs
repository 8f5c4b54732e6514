using UnityEngine;

public class read_date : MonoBehaviour {
	// The release build shows ads.
	public static bool dev_release = true;
}
