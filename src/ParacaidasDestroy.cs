/*
 * Removes its game object 0.7 seconds after it starts.
 */
using UnityEngine;

public class ParacaidasDestroy : MonoBehaviour {
		
	void Start () {
		Invoke("DestroyParacaidas", 0.7f);
	}

	void DestroyParacaidas(){
		Destroy(gameObject);
	}
}
