using UnityEngine;

public class PlayerControl : MonoBehaviour {

	// 1 knife, 2 grenades, 3 rifle.
	public static int ArmaActual;
	// The weapon a run starts with.
	public static int armaAux = 1;
	// The knife, grenade and rifle objects, in that order.
	public GameObject[] Armas;
	public Collider2D colisionSalto;
	public float fuerzaSalto = 10f;
	Rigidbody2D cuerpo;

	void Start () {
		// The weapon that TableTransition saved is taken once, so a new run starts with armaAux.
		ArmaActual = PlayerPrefs.GetInt ("auxArma", armaAux);
		PlayerPrefs.DeleteKey ("auxArma");
		cuerpo = GetComponent<Rigidbody2D> ();
	}

	void Update () {

		for (int i = 0; i < Armas.Length; i++) {
			Armas [i].SetActive (ArmaActual == i + 1);
		}

		if (Input.GetMouseButtonDown (0)) {
			Vector2 touchPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			Collider2D col = Physics2D.OverlapPoint (touchPos);

			if (col == colisionSalto) {
				cuerpo.velocity = new Vector2 (cuerpo.velocity.x, fuerzaSalto);
				TutorialScript.contadorSalto++;
			}
		}
	}
}
