// Stand-in for the ad and purchase service on the object tagged ads_obj: it shows no ads and sells nothing.
using UnityEngine;

public class ads_service : MonoBehaviour {
	void start_ad () {
		print ("ads: start_ad");
	}
	void show_fb_custom_banner () {
		print ("ads: show_fb_custom_banner");
	}
	void dispose_custom_banner () {
		print ("ads: dispose_custom_banner");
	}
	void buy_remove_ads () {
		print ("ads: buy_remove_ads not paid, ads stay");
	}
}
