using UnityEngine;

public class BlockGeneration : MonoBehaviour {

	public float speed;
	PlatformSpawner spawner;

	void Start () {
		spawner = (PlatformSpawner)FindObjectOfType (typeof(PlatformSpawner));
	}

	/// <summary>
	/// The moment the platform passes its spawner, the next one is made right behind it; each
	/// child is one unit of its length.
	/// </summary>
	void Update () {
		float antes = transform.position.x;
		transform.position -= new Vector3 (speed * Time.deltaTime, 0, 0);

		if (antes >= spawner.transform.position.x && transform.position.x < spawner.transform.position.x) {
			spawner.createPlatform (transform.position, new Vector3 (transform.childCount, 0, 0));
		}
	}
}
