/*
 * Counts tiempo down each frame and restarts it at 10 when it reaches zero.
 */
using UnityEngine;

public class QuitarPublicidad : MonoBehaviour {

	public float tiempo;

	void Update () {
		tiempo -= Time.deltaTime;
	
		if(tiempo <= 0)
		{QuitarAds();}

	}

	void QuitarAds()
	{

		tiempo = 10;

	}

	
}
