/*
 * Fire makes a copy of the bullet object at this object's position and rotation.
 */
using UnityEngine;

public class BulletFireScript : MonoBehaviour {

	public GameObject bullet;

	public void Fire () {
		Instantiate (bullet, transform.position, transform.rotation);
	}
}
