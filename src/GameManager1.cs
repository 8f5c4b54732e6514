using UnityEngine;

public class GameManager1 : MonoBehaviour {
	public static bool make_weapon_selection, isMusicMute, isSoundMute;
}
