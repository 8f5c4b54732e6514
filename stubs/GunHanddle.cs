// Stand-in for the FPS kit's gun: fires a bullet at what the main camera aims at.
using UnityEngine;

public class GunHanddle : MonoBehaviour {
	public GameObject bullet;
	public float damage;

	public void Shoot () {
		Transform aim = Camera.main.transform;
		RaycastHit hit;
		player_bullet_mover mover = Instantiate (bullet, transform.position, Quaternion.identity).GetComponent<player_bullet_mover> ();
		if (Physics.Raycast (aim.position, aim.forward, out hit)) {
			mover.target = hit.point;
			mover.target_object = hit.transform.gameObject;
		}
		mover.damage_is = damage;
	}
}
