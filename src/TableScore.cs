/*
 * Takes over the scoreboard from ScoreSystem's statics on Awake and keeps distance running on its
 * own texts. Score and money are copied once, and distance grows by fixedDeltaTime each frame with
 * no multiplier. OnDestroy writes to the same PlayerPrefs keys ScoreSystem uses, so whichever
 * OnDestroy runs last sets the saved values.
 */
using UnityEngine;

public class TableScore : MonoBehaviour {

	public static int myScoreTable;
	public static float myDistanceTable;
	public static float exactDistanceTable;
	public float Velocity;
	public static float myMoneyTable;
	public TextMesh ScoreTable;
	public TextMesh DistanceTable;
	public TextMesh MoneyTable;
	public TextMesh contadorGranadasTable, contadorBalasTable;

	void Awake(){
		
		
		myMoneyTable = ScoreSystem.myMoney;
		myScoreTable = ScoreSystem.myScore;
		myDistanceTable = ScoreSystem.myDistance;
		Velocity = 1.0f;
		exactDistanceTable = ScoreSystem.exactDistance;	


	}

	void Update () {
		exactDistanceTable += Time.fixedDeltaTime;


		myDistanceTable = exactDistanceTable;
		ScoreTable.text = myScoreTable.ToString ();
		MoneyTable.text = myMoneyTable.ToString ();
		DistanceTable.text = myDistanceTable.ToString ("000");
		contadorGranadasTable.text = AtaqueGranada.contadorGranadas.ToString();
		contadorBalasTable.text = AtaqueAK47Script.contadorBalas.ToString();

	}


	void OnDestroy(){


		PlayerPrefs.SetInt ("myScore", myScoreTable);
		PlayerPrefs.SetFloat ("myMoney", myMoneyTable);
		PlayerPrefs.SetFloat ("myDistance", exactDistanceTable);

		
	}
}
