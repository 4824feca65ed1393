/*
 * Spawns random prefabs from obj here, first after retraso seconds and then at random gaps. Before
 * each spawn it destroys any active object named BlackChicken(Clone).
 */
using UnityEngine;
using System;

public class SpawnUnidades : MonoBehaviour {

	public GameObject[] obj;
	public static float spawnTime = 1f;
	public float spawnMin = 1f;
	public float spawnMax = 2f;
	public int retraso;
	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.6f;
		
		spawnTime = 2.5f;
		
		Invoke ("SpawnObj", retraso);
		
	
	}

	void SpawnObj(){
		GameObject boom = GameObject.Find ("BlackChicken(Clone)");

		if(boom == null){

		
		// The int Range excludes its max, so the index always fits a non-empty array.
		Instantiate (obj[UnityEngine.Random.Range(0, obj.GetLength(0) )], transform.position, Quaternion.identity);
		
		Invoke ("SpawnObj", UnityEngine.Random.Range(spawnMin, spawnMax));
		
		}

		else if(boom != null){

				Destroy(boom);
				
				Instantiate (obj[UnityEngine.Random.Range(0, obj.GetLength(0) )], transform.position, Quaternion.identity);
				
				Invoke ("SpawnObj", UnityEngine.Random.Range(spawnMin, spawnMax));
		}

		}
}
