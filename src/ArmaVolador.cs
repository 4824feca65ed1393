/*
 * Raises the player's current weapon index by one whenever a Player-tagged collider enters this
 * trigger.
 */
using UnityEngine;

public class ArmaVolador : MonoBehaviour {

	PlayerControl Arma;

	void OnTriggerEnter2D(Collider2D col){
		if(col.gameObject.tag == "Player"){
			PlayerControl.ArmaActual ++;
		}
	}
}
