/*
 * Sets the camera aspect to 1.6. It then spawns a random prefab from obj here after retraso
 * seconds, and again at random gaps between spawnMin and spawnMax.
 */
using UnityEngine;
using System;

public class Spawn : MonoBehaviour {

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
		
		Instantiate (obj[UnityEngine.Random.Range(0, obj.GetLength(0) )], transform.position, Quaternion.identity);
		
		Invoke ("SpawnObj", UnityEngine.Random.Range(spawnMin, spawnMax));
		
	}
}
