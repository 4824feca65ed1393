/*
 * On player contact, plays the kiss clip at full volume at the camera, spawns ShotsiAtrapado in
 * its place and removes itself.
 */
using UnityEngine;

public class ShotsiGotsiScript : MonoBehaviour {

	public AudioClip ShotsiBesos;
	public GameObject ShotsiAtrapado;

	void OnTriggerEnter2D(Collider2D other){
		

	
		if (other.gameObject.tag == "Player") {
			AudioSource.PlayClipAtPoint(ShotsiBesos, Camera.main.transform.position, 1.0f);
			GameObject Shotsi = Instantiate(ShotsiAtrapado, transform.position, transform.rotation) as GameObject;			
			Destroy(this.gameObject);


		}
		}

}
