/*
 * Moves the object left by speed on every frame, without scaling by the frame's time.
 */
using UnityEngine;

public class StreetLineScript : MonoBehaviour {

	public float speed;

	void Update () {
		transform.position -= new Vector3 (speed, 0, 0);
	}
}
