/*
 * Keeps the run's score, distance and money as statics that the texts show and other scripts read.
 * Each frame it advances distance and refreshes the texts and ammo counters. It also updates the
 * high distance and the NewRecord marker, and sets CanPay once money reaches CantidadAPagar. Start
 * loads HighDistance from PlayerPrefs, and OnDestroy saves it with the other values.
 */
using UnityEngine;

public class ScoreSystem : MonoBehaviour {

	public static int myScore= 0;
	public static float myDistance ;
	public static float exactDistance ;
	public static float myMoney ;
	public TextMesh Score;
	public TextMesh Distance;
	public TextMesh Money;
	public TextMesh contadorGranadas;
	public TextMesh contadorBalas;
	public static float HighDistance;
	public static bool CanPay;
	public float CantidadAPagar;
	public GameObject NewRecord;
	public float multiplicadorDistancia;

	void Awake(){

		}


	// Use this for initialization
	void Start () {
	
		HighDistance = PlayerPrefs.GetFloat ("HighDistance", 0f);
	
	}
	
	//Update is called once per frame
	void Update () {

		// Adds fixedDeltaTime per rendered frame, not per second of real time. With 0.02 and
		// multiplier 1, 60 frames add 1.2.
		exactDistance += Time.fixedDeltaTime * multiplicadorDistancia;

		PlayerPrefs.SetInt ("myScore", myScore);
		PlayerPrefs.SetFloat ("myMoney", myMoney);
		myDistance = exactDistance;

		Score.text = myScore.ToString ();
		Money.text = myMoney.ToString ();
		Distance.text = myDistance.ToString ("000");

		PlayerPrefs.SetFloat ("myDistance", myDistance);

		contadorGranadas.text = AtaqueGranada.contadorGranadas.ToString();

		contadorBalas.text = AtaqueAK47Script.contadorBalas.ToString();

		// Once the record is passed, HighDistance follows myDistance, so the marker stays on while
		// distance keeps growing.
		if (myDistance > HighDistance) {

						HighDistance = myDistance;
						NewRecord.SetActive(true);
				}
		else
		{NewRecord.SetActive(false);}
		
		if (myMoney >= CantidadAPagar) {
			
			CanPay = true;
		}
		else{
			
			CanPay = false;		
		}

	

	}

	void OnApplicationLoad()
	{

		PlayerBasics.auxHP = 30;
		

	}

	void OnApplicationQuit () {

			
		PlayerPrefs.GetInt ("auxHP", 30);
		PlayerPrefs.GetInt ("armaAux", 1);
		PlayerControl.armaAux = 1;
		PlayerBasics.auxHP = 30;


	}

	void OnDestroy(){


		PlayerPrefs.SetFloat ("HighDistance", HighDistance);
		PlayerPrefs.SetInt ("myScore", myScore);
		PlayerPrefs.SetFloat ("myMoney", myMoney);
		PlayerPrefs.SetFloat ("myDistance", exactDistance);

		PlayerPrefs.GetInt ("auxHP", 30);
		PlayerPrefs.GetInt ("armaAux", 1);
				
		}
}
