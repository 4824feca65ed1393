/*
 * Shows the Jummer object once the static flag activeJummer is set; Start clears the flag.
 */
using UnityEngine;

public class ActivarJummer : MonoBehaviour {

	public static bool activeJummer;

	public GameObject Jummer;

	void Start () {
		activeJummer = false;
	}
	
	void Update () {
		if(activeJummer){
			Jummer.SetActive(true);
		}
	}
}
