/*
 * Swings this object back and forth about the z axis around its child named pivot. After each
 * forward swing it pauses for timeToWait seconds.
 */
using UnityEngine;

public class CircleMovement : MonoBehaviour {

	public float grados = 1;

	private Transform target; 
	private float timeToWait = 0.5f; 
	private bool reverse;
	private bool waiting;
	private float waitingTime;
	void Awake()
	{	
		target = transform.FindChild("pivot");
		}
	// Update is called once per frame
	void Update () {

		if (!waiting) {

			transform.RotateAround (target.position, new Vector3(0,0,1), grados);			
			float rotation = transform.rotation.eulerAngles.z;
			// With grados 1 from z 0, z passes 30 at 31, so it flips and pauses. Going back past 0
			// wraps to 359, which is above 340, so it flips forward again.
			if (rotation > 30 && !reverse) {
						reverse = true;
						grados = grados * -1;
						waiting = true;
				}			
			if (rotation > 340 && reverse) {
				reverse = false;
				grados = grados * -1;

				}

		} else {
			waitingTime += Time.deltaTime;
			if(waitingTime > timeToWait)
			{

				waiting = false;
				waitingTime = 0;


			}
		

		}
	}
}
