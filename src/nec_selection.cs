/*
 * Closes a pop-up panel and brings back the panel that opened it. set_prev_panel must be called
 * before ok_pressed, as main_menu_1.coins_add_pressed does, because ok_pressed reactivates the
 * saved panel and then hides itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class nec_selection : MonoBehaviour {

	public GameObject adv_panel,main_menu_panel;
	public int[] coins_count;
	public string[] buy_prices;
    public Text[] pack_coins_text_fields;
    public Text[] pack_price_text_fields;
    public static int pack_one_coins;
	GameObject prev_panel,ads_obj;

	void Start () {
		ads_obj = GameObject.FindGameObjectWithTag ("ads_obj");
	}
	
	void Awake(){
      
	}
	public void ok_pressed(){
		prev_panel.SetActive (true);
		this.gameObject.SetActive (false);
	}
	public void set_prev_panel(GameObject setter_obj){
		prev_panel = setter_obj;
	}
}
