/*
 * Handles the grenade attack. A press on the shot collider, or A with the pointer over it, fires
 * through the fire script and spends one of ten grenades. At zero grenades the weapon index resets
 * to 1. The attack flag clears after 0.2 seconds.
 */
using UnityEngine;
using System.Collections;
using UnitySampleAssets.CrossPlatformInput;

public class AtaqueGranada : MonoBehaviour {

	Animator anim;
	public bool atacando;
	public Collider2D colisionDisparo;
	public BulletFireScript fireScript;
	public static int contadorGranadas;
	PlayerControl Ground;

	IEnumerator Espera(){
		yield return new WaitForSeconds(0.2f);
	}

	void OnEnable () {
	}

	void Start () {
		contadorGranadas = 10;
		anim = GetComponent<Animator>();
	}
	
	void Update () {

		if(Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.A)){
			Vector2 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);         
			Collider2D col = Physics2D.OverlapPoint(touchPos);

			if( col == colisionDisparo ){
				atacando = true;
				Invoke("BackToNormal", .2f);
				fireScript.Fire();
				contadorGranadas--;
			}
		}	

		if(contadorGranadas <= 0)
		{
			PlayerControl.ArmaActual = 1;
		}


		
	}

	void BackToNormal(){
		atacando = false;
	}
}
