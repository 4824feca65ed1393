/*
 * Listens to NotificationCenter and shakes this transform's rotation on player death or
 * SacudirPantalla. On CamaraGameOver it reports the distance to the leaderboard and turns on the
 * game-over camera 0.6 seconds later. Update counts cooldown down and applies the jitter while
 * shake_intensity is positive.
 */
using UnityEngine;

public class ShakeEffect : MonoBehaviour {

	public GameObject camaraGameOver, FacebookButton, BotonSalto;
	private Vector2 originPosition;
	private Quaternion originRotation;
	public float shake_decay;
	public float shake_intensity;
	public float cooldown;
	public int contador = 1;
	public string RecordDistancia = "LEADERBOARD_ID_PLACEHOLDER";

	void Awake()
	{

		NotificationCenter.DefaultCenter ().AddObserver (this, "PlayerDeath");
		NotificationCenter.DefaultCenter ().AddObserver (this, "EfectoCaja");
		NotificationCenter.DefaultCenter ().AddObserver (this, "CamaraGameOver");
		NotificationCenter.DefaultCenter ().AddObserver (this, "SacudirPantalla");
	}

	void OnDestroy(){
		
		
		PlayerPrefs.SetInt ("contador", contador);
		
		
	}

	void PlayerDeath(Notification notificacion){

		Shake();
	}

	void SacudirPantalla(Notification notificacion){

		Shake();
	}
	
	void CamaraGameOver(Notification notificacion){

		// The distance is cast to int, so 123.9 is reported as 123.
		Social.ReportScore((int)ScoreSystem.myDistance, RecordDistancia, (bool success) => {return;} );



		ScoreSystem.myDistance = ScoreSystem.exactDistance;
		ScoreSystem.exactDistance = ScoreSystem.myDistance;

		Invoke ("HabilitarCamara", 0.6f);


	}

	void Update () {

		cooldown -= Time.deltaTime;

		if (shake_intensity > 0){
			// Each component moves by up to 0.2 times the intensity either way. At 0.03 that is
			// ±0.006.
			transform.rotation = new Quaternion(
				originRotation.x + Random.Range(-shake_intensity,shake_intensity) * .2f,
				originRotation.y + Random.Range(-shake_intensity,shake_intensity) * .2f,
				originRotation.z + Random.Range(-shake_intensity,shake_intensity) * .2f,
				originRotation.w + Random.Range(-shake_intensity,shake_intensity) * .2f);
			shake_intensity -= shake_decay;
		}
	}

	void HabilitarCamara(){
		
		camaraGameOver.SetActive (true);
		
	}

	void Shake(){
		// The start values equal the decay, so one Update takes intensity from 0.03 to 0 and the
		// jitter lasts one frame.
		if (cooldown <= 0) {
						originPosition = transform.position;
						originRotation = transform.rotation;
						shake_intensity = .03f;
						shake_decay = 0.03f;
			
			cooldown = 0;
				}
		transform.rotation = new Quaternion(
			originRotation.x = 0,
			originRotation.y = 0,
			originRotation.z = 0,
			originRotation.w + Random.Range(-shake_intensity,shake_intensity) * .2f);

	}
}
