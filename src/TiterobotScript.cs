/*
 * Plays its clip on Start, then spawns random prefabs from obj after retraso seconds and at random
 * gaps. It fires the Static animator trigger after cambiarAnim seconds. Destroying the object
 * reports the MaestroTitiritero achievement as complete.
 */
using UnityEngine;

public class TiterobotScript : MonoBehaviour {

	public GameObject[] obj;
	public static float spawnTime = 1f;
	public float spawnMin = 1f;
	public float spawnMax = 2f;
	public float cambiarAnim;
	public float retraso;
	public AudioClip AudioBlackChicken;
	public string MaestroTitiritero = "ACHIEVEMENT_ID_PLACEHOLDER_2";

	private Animator anim;

	void OnEnable (){

		GameObject boom = GameObject.Find ("BlackChicken");

			}


	void Start () {
		anim = GetComponent<Animator> ();
		
		Camera.main.aspect = 1.6f;		
		spawnTime = 2.5f;

		AudioSource.PlayClipAtPoint (AudioBlackChicken, Camera.main.transform.position, 1.0f);

		Invoke ("SpawnObj", retraso);

		Invoke ("CambiarAnim", cambiarAnim);
	}

	void SpawnObj(){
		
		// On an empty obj, Random.Range(0, 0) returns 0 and the indexing throws.
		Instantiate (obj[UnityEngine.Random.Range(0, obj.GetLength(0) )], transform.position, Quaternion.identity);
		
		Invoke ("SpawnObj", UnityEngine.Random.Range(spawnMin, spawnMax));
		
	}

	void OnDestroy () {


		Social.ReportProgress(MaestroTitiritero, 100.0f, (bool success) => {return;} );

	}
	void CambiarAnim(){

		anim.SetTrigger ("Static");		
	}
}
