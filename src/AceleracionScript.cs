/*
 * Speeds the game up in steps. Each time the score distance reaches the threshold, it raises the
 * player's movement speed and the speed of three parallax layers, then doubles the threshold.
 */
using UnityEngine;

public class AceleracionScript : MonoBehaviour {

	public GameObject FondoUno;
	public GameObject FondoDos;
	public GameObject CalleUno;
	ParallaxNew Fondo1;
	ParallaxNew Fondo2;
	ParallaxNew Calle;
	public float TiempoAceleracion;

	void Start () {
		Fondo1 = FondoUno.GetComponent<ParallaxNew>();
		Fondo2 = FondoDos.GetComponent<ParallaxNew>();
		Calle = CalleUno.GetComponent<ParallaxNew>();
	}
	
	void Update () {

		if(ScoreSystem.myDistance >= TiempoAceleracion){

			Acelerar();
			// Doubling spaces the steps further apart each time: 100, then 200, then 400. A
			// threshold of zero stays zero.
			TiempoAceleracion = TiempoAceleracion*2;
		}
		
	}

	void Acelerar(){

		MoveScript.speed += new Vector2(1,0);
		Fondo1.speed += 0.015f;
		Fondo2.speed += 0.01f;
		Calle.speed += 0.05f;
	}

	public void MostrarLeaderboards(){
		Social.ShowLeaderboardUI();
	}
}
