/*
 * Health pickup that restores health on player contact and always removes itself.
 */
using UnityEngine;

public class RestoreHealthScript : MonoBehaviour {

	public GameObject EfectoCorazon;

	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter2D(Collider2D other){

		if (other.gameObject.tag == "Player") {

			// Adds 10 only at 20 HP or less, so 20 becomes 30 and 21 stays 21. The heart effect
			// shows on layer Front for half a second.
			if(PlayerBasics.PlayerHP <= 20)
				{
				PlayerBasics.PlayerHP = PlayerBasics.PlayerHP + 10;

                GameObject Corazon = Instantiate(EfectoCorazon, transform.position, transform.rotation) as GameObject;
                Corazon.GetComponent<ParticleSystem>().renderer.sortingLayerName = "Front";
                Destroy(Corazon, 0.5f);
                Destroy(this.gameObject);
			}
			else{
				Destroy(this.gameObject);
			}
		
		}

	}
}
