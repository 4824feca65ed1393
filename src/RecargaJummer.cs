/*
 * On player contact, sets ActivarJummer.activeJummer and removes itself.
 */
using UnityEngine;

public class RecargaJummer : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D other){

		if (other.gameObject.tag == "Player") {
			
			ActivarJummer.activeJummer = true;		
			Destroy(this.gameObject);
						
		}

	}
}
