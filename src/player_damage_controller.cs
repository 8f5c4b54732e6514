using UnityEngine;

public class player_damage_controller : MonoBehaviour {
	// 6 and 15 are player_bullet_mover's explode distances.
	public void rocket_hit (Transform hit) {
		foreach (enemy_damage enemy in FindObjectsOfType (typeof(enemy_damage)) as enemy_damage[]) {
			float distance = Vector3.Distance (enemy.transform.position, hit.position);
			if (distance <= 6.0f) {
				enemy.damage_is (5010.0f);
			} else if (distance <= 15.0f) {
				enemy.damage_is (1500.0f);
			}
		}
	}
}
