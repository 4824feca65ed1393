using UnityEngine;



public class SpawnControl : MonoBehaviour {

	public GameObject Bloque1, Bloque2, Bloque3;

	// Use this for initialization
	void Start () {

		Bloque1.SetActive(true);
		
		
	}
	
	// Update is called once per frame
	void Update () {

		// Bloque2 replaces Bloque1 at 10; once Bloque1 is hidden, Bloque3 comes at 30.
		if (ScoreSystem.myDistance >= 10) {
			
			if (Bloque1.activeSelf) {
				Bloque1.SetActive (false);						
				Bloque2.SetActive(true);
				Bloque3.SetActive(false);
				
			}
			
			else if(ScoreSystem.myDistance >= 30){
				
				if (Bloque2) {
					Bloque1.SetActive (false);
					Bloque2.SetActive (false);						
					Bloque3.SetActive (true);
					
				} 

				else {
					Bloque1.SetActive (false);
					Bloque2.SetActive (false);						
					Bloque3.SetActive (true);
					
				}
				
			}
			
			
		
		}

	}
}
