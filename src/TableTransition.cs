/*
 * On player contact, sets the TableFan achievement to 100 percent, saves HP and weapon to
 * PlayerPrefs and loads TableScene.
 */
using UnityEngine;

public class TableTransition : MonoBehaviour {

	public string TableFan = "ACHIEVEMENT_ID_PLACEHOLDER_1";

	void OnTriggerEnter2D(Collider2D other){
		
		if (other.gameObject.tag == "Player") {

			Social.ReportProgress(TableFan, 100.0f, (bool success) => {return;} );

			// Saved before LoadLevel so the values outlive this scene.
			PlayerPrefs.SetInt("auxHP", PlayerBasics.PlayerHP);
			PlayerPrefs.SetInt("auxArma", PlayerControl.ArmaActual);
			
			Application.LoadLevel("TableScene");

		}
		//destroy enemies when transition occurs
		if (other.gameObject.tag == "Enemy") {

			Destroy(other.gameObject);}		
		
	}
}
