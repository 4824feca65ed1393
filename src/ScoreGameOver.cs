/*
 * Fills the game-over texts from ScoreSystem's statics and turns on the three buttons 1.5 seconds
 * later, using Invoke by name.
 */
using UnityEngine;

public class ScoreGameOver : MonoBehaviour {

	public TextMesh Distancia;
	public TextMesh Dinero;
	public TextMesh Record;
	public GameObject ButtonRetry;
	public GameObject ButtonBack;
	public GameObject ButtonMoreGames;
	// Use this for initialization
	void Start () {

		// Format "000" rounds to a whole number padded to three digits, so 7.6 shows as 008.
		Record.text = ScoreSystem.HighDistance.ToString ("000");
		Dinero.text = ScoreSystem.myMoney.ToString ();
		Distancia.text = ScoreSystem.myDistance.ToString ("000");

		Invoke ("ActivarBotones", 1.5f);
	
	}

	void ActivarBotones()
	{
		ButtonRetry.SetActive (true);
		ButtonBack.SetActive (true);
		ButtonMoreGames.SetActive (true);
	}
}
