/*
 * Tutorial overlay that stays until the player has both jumped and fired. It turns itself off at
 * Start when contadortutorial is 1 or more.
 */
using UnityEngine;

public class TutorialScript : MonoBehaviour {

	public static int contadorSalto;
	public static int contadorDisparo;
	public GameObject BotonDisparo, BotonSalto;
	public static int contadortutorial;
	private Animator anim;

	void Start () {
	
		if(contadortutorial >= 1){
		
		gameObject.SetActive(false);}

		contadorSalto = 0;
		contadorDisparo = 0;
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
	
		// Once both counters reach 1, it fades out, hides both buttons and deactivates itself 0.5
		// seconds later.
		if(contadorSalto >= 1 && contadorDisparo >= 1)
		{anim.SetTrigger("FadeOut");

			BotonDisparo.SetActive(false);
			BotonSalto.SetActive(false);
			Invoke("Destruir", 0.5f);

			}
	
	}

	void Destruir(){

		gameObject.SetActive(false);
	}
}
