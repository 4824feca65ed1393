using UnityEngine;



public class SpawnControl : MonoBehaviour {

	public GameObject Bloque1, Bloque2, Bloque3;

	// Use this for initialization
	void Start () {

		Bloque1.SetActive(true);
		
		
	}
	
	// Update is called once per frame
	void Update () {

		// if (Bloque1) tests that the object exists, not that it is active, so this branch keeps
		// being taken after it is hidden. The 30 branch runs only when Bloque1 is missing or
		// destroyed.
		if (ScoreSystem.myDistance >= 10) {
			
			if (Bloque1) {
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
