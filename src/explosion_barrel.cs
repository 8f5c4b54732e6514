using UnityEngine;

public class explosion_barrel : MonoBehaviour {
	public GameObject explosion;

	void explode_barrel () {
		Instantiate (explosion, transform.position, Quaternion.identity);
		Destroy (gameObject);
	}
}
