/*
 * Moves a projectile straight toward a fixed world point each frame and, once it arrives, applies
 * an effect to the object it was aimed at before destroying itself. Rockets spawn the explosion
 * prefab and pick a fixed damage by the target's tag, while ordinary bullets forward the damage_is
 * value set on them. Start discards a projectile whose target is still the zero vector.
 */
using UnityEngine;

public class player_bullet_mover : MonoBehaviour {
	[HideInInspector]
	public Vector3 target;
	[HideInInspector]
	public GameObject target_object;
	[HideInInspector]
	public float damage_is;
	public bool is_rocket;
	public GameObject explosion;
	float max_explode_distance = 15.0f;
	float min_explode_distance = 6.0f;
	bool is_call= false;

	player_damage_controller player_damage_script;
	void Start () {

		// A zero target counts as unset; Destroy is deferred to the end of the frame, so LookAt
		// still runs.
		if (target == Vector3.zero) {

			Destroy (gameObject);

		}

		transform.LookAt(target);


	}
	
	// Update is called once per frame
	void Update () {
		// Exact equality works because MoveTowards lands exactly on target once the remaining gap
		// is within one step, which at 500 units per second and 60 fps is about 8.3 units.
		if(transform.position == target)
		{
		
			if (is_rocket) {
				
					if (target_object != null) {
						if (target_object.tag == "blocker" || target_object.tag == "explosion_barrel") {
								Instantiate (explosion, this.transform.position, Quaternion.identity);
						if (!is_call) {
							is_call = true;
								GameObject.FindGameObjectWithTag ("rocket_damage_controller")
				                .SendMessage ("rocket_hit", transform);
							if (target_object.tag == "explosion_barrel") {
								target_object.SendMessage ("explode_barrel");
							}
						}
						} else if (target_object.tag == "body") {
								Instantiate (explosion, this.transform.position, Quaternion.identity);
								damage_is = 1500.0f;
								// Body parts pass rocket damage to the enemy_damage component on a
								// parent, while Enemy-tagged objects take the message directly.
								target_object.GetComponentInParent<enemy_damage> ()
							 .SendMessage ("damage_is", damage_is);
						
						} else if (target_object.tag == "Enemy" || target_object.tag == "enemy_soldier") {
									Instantiate (explosion, this.transform.position, Quaternion.identity);
									damage_is = 5010.0f;
									target_object
							.SendMessage ("damage_is", damage_is);
						}
				}
		} else {
					// Bullets use the damage_is their spawner assigned; walls receive nothing.
					if (target_object) {
						if (target_object.tag == "body") {
								target_object.GetComponentInParent<enemy_damage> ()
							 .SendMessage ("damage_is", damage_is);
						} else if (target_object != null) {
							if (target_object.tag == "Enemy" || target_object.tag == "enemy_soldier") {
									target_object
							.SendMessage ("damage_is", damage_is);
								} else if (target_object.tag == "wall") {
									
								} else {
									if (target_object.tag == "explosion_barrel") {
									target_object.SendMessage ("explode_barrel");
									}
								}
						
						}
					}
				}
		Destroy (gameObject);
		
		}
		// This still runs on the arrival frame, since Destroy above only takes effect later.
		transform.position = Vector3.MoveTowards(transform.position, target, 500f*Time.deltaTime);
		

	}

}
