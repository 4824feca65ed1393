using UnityEngine;

public class PlayerBasics : MonoBehaviour {

	public static int PlayerHP;
	// The HP a run starts with.
	public static int auxHP = 30;

	void Start () {
		// The HP that TableTransition saved is taken once, so a new run starts with auxHP.
		PlayerHP = PlayerPrefs.GetInt ("auxHP", auxHP);
		PlayerPrefs.DeleteKey ("auxHP");
	}

	void OnTriggerEnter2D (Collider2D other) {

		if (other.gameObject.tag == "Enemy") {

			PlayerHP -= 10;
			NotificationCenter.DefaultCenter ().PostNotification (this, "SacudirPantalla");

			// Only the hit that takes the HP to 0 ends the run.
			if (PlayerHP <= 0 && PlayerHP + 10 > 0) {
				NotificationCenter.DefaultCenter ().PostNotification (this, "PlayerDeath");
				NotificationCenter.DefaultCenter ().PostNotification (this, "CamaraGameOver");
			}
		}
	}
}
