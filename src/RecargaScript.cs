using UnityEngine;

public class RecargaScript : MonoBehaviour {

	public GameObject Paracaidas;
	public int numeroArma;
	public AudioClip Recarga;
	
	public int currentArma;

	// Use this for initialization
	void Start () {
	
		currentArma = PlayerControl.ArmaActual;
	
	}
	
	/// <summary>
	/// On player contact, sets the weapon to numeroArma. Weapon 2 gets 10 grenades and weapon 3 gets
	/// 50 bullets. Other numbers leave the counts as they were.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){

		if (other.gameObject.tag == "Player") {

			AudioSource.PlayClipAtPoint(Recarga, Camera.main.transform.position, 0.7f);
			PlayerControl.ArmaActual = numeroArma;
			GameObject SmokeParaca = Instantiate(Paracaidas, transform.position, transform.rotation) as GameObject;

			if(numeroArma == 2){

				AtaqueGranada.contadorGranadas = 10;}

			else if(numeroArma == 3){

				AtaqueAK47Script.contadorBalas = 50;}

				Destroy(this.gameObject);
		}

	}
}
