using UnityEngine;

public class MoveScript : MonoBehaviour {

	// Shared by every moving object; AceleracionScript raises it.
	public static Vector2 speed = new Vector2 (5, 0);

	void Update () {
		transform.position -= (Vector3)(speed * Time.deltaTime);
	}
}
