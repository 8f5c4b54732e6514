using UnityEngine;

public class InGameGUI : MonoBehaviour {
	// 0 while playing.
	public int Mode;
}
