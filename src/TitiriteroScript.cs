/*
 * Plays the Titiritero clip when enabled and stops this object's AudioSource when disabled.
 */
using UnityEngine;

public class TitiriteroScript : MonoBehaviour {

	public AudioClip Titiritero;
	private AudioSource audioSource;


	void OnEnable(){

		AudioSource.PlayClipAtPoint(Titiritero, Camera.main.transform.position, 0.8f);
		audioSource = GetComponent<AudioSource>();


	}

	void OnDisable () {

		audioSource.Stop();
	
	}
}
