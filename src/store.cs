using UnityEngine;

public class store : nec_selection {
	public void prev_panel_rec (GameObject panel) {
		set_prev_panel (panel);
	}
}
