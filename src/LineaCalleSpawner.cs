/*
 * Every rate seconds, clones the line prefab at this spawner's position, gives it speed and
 * parents it here.
 */
using UnityEngine;


public class LineaCalleSpawner : MonoBehaviour {
	
	public float rate;
	public float speed = .03f;
	public GameObject line;
	private float passedTime;
	
	void Start () {
		passedTime = 0.0f;
	}
	
	void Update () {
		passedTime += Time.deltaTime;
		if (passedTime > rate) {
			// Resetting to zero drops any time past rate.
			passedTime=0;
			GameObject obj = (GameObject)Instantiate(line);
			obj.transform.position = transform.position;
			obj.GetComponent<StreetLineScript>().speed = speed;
			obj.transform.parent = transform;
		}
	}
}
