/*
 * Fires pooled bullets while the pointer presses the shot collider. A press fires at once, holding
 * keeps scheduling Shoot 0.1 seconds ahead, and releasing cancels it. Start builds a pool of
 * inactive bullets and sets the shared ammo count to 50. Each shot reactivates a free bullet at
 * the DisparadorAK47 object's position and rotation. Once ammo is down to one, a sound plays and
 * the weapon index returns to 1.
 */
using UnityEngine;
using System.Collections.Generic;
using UnitySampleAssets.CrossPlatformInput;

public class AtaqueAK47Script : MonoBehaviour {

	Animator anim;
	public bool atacando;
	public Collider2D colisionDisparo;
	public BulletFireScript fireScript;
	public static int contadorBalas;
	PlayerControl Ground;
	List<GameObject> bullets; 
	public GameObject bullet;
	GameObject Disparador;
	public AudioClip ShotClip;
	public int pooledAmount = 30; 


	void OnEnable () {
	}

	void Start () {
		contadorBalas = 50;
		Disparador = GameObject.Find("DisparadorAK47");
		anim = GetComponent<Animator>();
		bullets = new List<GameObject>();
		for (int i = 0; i < pooledAmount; i++) { 
			GameObject obj = (GameObject)Instantiate(bullet); 
			obj.SetActive(false); 
			bullets.Add(obj); 
		} 
	}
	
	void Update () {

		if(Input.GetMouseButtonDown(0)){

			Vector2 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);         
			Collider2D col = Physics2D.OverlapPoint(touchPos);
			
			if( col == colisionDisparo ){
					Shoot();
				// Cancelling right after the immediate shot drops any pending repeat, so each new
				// press restarts the 0.1 second cadence.
				CancelInvoke ("Shoot");
			}
		}	

					
		if(Input.GetMouseButton(0)){
			
			if(!IsInvoking("Shoot") ){
				Vector2 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);         
				Collider2D col = Physics2D.OverlapPoint(touchPos);

				if( col == colisionDisparo ){
					Invoke("Shoot", 0.1f);
				}
			}

		}

		if(Input.GetMouseButtonUp(0)){
			Vector2 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);         
			Collider2D col = Physics2D.OverlapPoint(touchPos);

			if( col == colisionDisparo ){
				CancelInvoke ("Shoot");
			}
		}

		if(contadorBalas <= 1)
		{
			AudioSource.PlayClipAtPoint(ShotClip, Camera.main.transform.position, 0.8f);
			PlayerControl.ArmaActual = 1;
		}
			
		
	}
	void Shoot()
	{
		for (int i = 0; i < bullets.Count; i++)
		{
			audio.Play();
			// If every pooled bullet is already active, no bullet fires and no ammo is spent.
			if (!bullets[i].activeInHierarchy)
			{ 
				bullets[i].transform.position = Disparador.transform.position;
				bullets[i].transform.rotation = Disparador.transform.rotation;
				bullets[i].SetActive(true); 
				contadorBalas--;
				break; 
			}
		}
	}

	void BackToNormal(){
		atacando = false;
	}
}
