/*
 * Handles the knife attack. A press on the shot collider, or the A key while the pointer is over
 * it, sets the attack flag, fires through the fire script and counts a tutorial shot. The flag
 * drives the animator and clears after 0.2 seconds.
 */
using UnityEngine;
using System.Collections;
using UnitySampleAssets.CrossPlatformInput;

public class AtaqueCuchillo : MonoBehaviour {

	Animator anim;
	public bool atacando;
	public Collider2D colisionDisparo;
	public BulletFireScript fireScript;
	PlayerControl Ground;

	IEnumerator Espera(){
		yield return new WaitForSeconds(0.2f);
	}

	void Start () {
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
				TutorialScript.contadorDisparo++;
			}
		}	

		anim.SetBool("Atacando", atacando);
		
	}

	void BackToNormal(){
		atacando = false;
	}
}
