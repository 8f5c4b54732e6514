using UnityEngine;

public class links : MonoBehaviour {
	public static string rate_us_link = "market://details?id=" + Application.identifier;
	public static string more_games_link1 = "market://search?q=pub:" + Application.companyName;
}
