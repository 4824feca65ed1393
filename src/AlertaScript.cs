/*
 * Removes its game object 2.7 seconds after it starts.
 */
using UnityEngine;

public class AlertaScript : MonoBehaviour {

	void Start () {
		Invoke("Destruir", 2.7f);
	}
	
	void Destruir(){
		Destroy(gameObject);
	}
}
