/*
 * Copies ScoreSystem's score, money and distance on Awake and shows them on its own texts with the
 * ammo counters. Only distance changes, by fixedDeltaTime each frame. OnDestroy saves under the
 * keys myScore, myMoney and myDistance, the same ones ScoreSystem writes, so whichever OnDestroy
 * runs last sets the stored values.
 */
using UnityEngine;

public class TechoScore : MonoBehaviour {

	public static int myScoreTecho;
	public static float myDistanceTecho;
	public static float exactDistanceTecho;
	public float Velocity;
	public static float myMoneyTecho;
	public TextMesh ScoreTecho;
	public TextMesh DistanceTecho;
	public TextMesh MoneyTecho;
	public TextMesh contadorGranadasTecho, contadorBalasTecho;

	void Awake(){
		
		
		myMoneyTecho = ScoreSystem.myMoney;
		myScoreTecho = ScoreSystem.myScore;
		myDistanceTecho = ScoreSystem.myDistance;
		Velocity = 1.0f;
		exactDistanceTecho = ScoreSystem.exactDistance;	


	}

	void Update () {
		exactDistanceTecho += Time.fixedDeltaTime;


		myDistanceTecho = exactDistanceTecho;
		ScoreTecho.text = myScoreTecho.ToString ();
		MoneyTecho.text = myMoneyTecho.ToString ();
		DistanceTecho.text = myDistanceTecho.ToString ("000");
		contadorGranadasTecho.text = AtaqueGranada.contadorGranadas.ToString();
		contadorBalasTecho.text = AtaqueAK47Script.contadorBalas.ToString();

	}


	void OnDestroy(){


		PlayerPrefs.SetInt ("myScore", myScoreTecho);
		PlayerPrefs.SetFloat ("myMoney", myMoneyTecho);
		PlayerPrefs.SetFloat ("myDistance", exactDistanceTecho);

		
	}
}
