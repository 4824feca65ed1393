/*
 * Covers ScoreSystem's distance, HUD text, record saving and payment check, how distance
 * milestones speed up movers and background layers, the Play Games calls and the game-over screen
 * and block switching. Puntos builds a ScoreSystem with all its text fields, then tests drive
 * static distances and frames.
 */
using UnityEngine;
using Xunit;

public class PuntosTests : Escena {

	/// <summary>
	/// aPagar is the amount the player must afford for CanPay to hold.
	/// </summary>
	static ScoreSystem Puntos (float multiplicador, float aPagar = 0) {
		ScoreSystem s = Con<ScoreSystem> ("ScoreSystem");
		(s.Score, s.Money, s.Distance, s.contadorGranadas, s.contadorBalas) = (Texto (), Texto (), Texto (), Texto (), Texto ());
		s.NewRecord = new GameObject ("NewRecord");
		s.multiplicadorDistancia = multiplicador;
		s.CantidadAPagar = aPagar;
		Cargar (s);
		return s;
	}

	[Fact]
	public void LaDistanciaYElHudAvanzanYElMejorSeGuardaParaLaSiguienteVez () {
		(ScoreSystem.exactDistance, ScoreSystem.myScore, ScoreSystem.myMoney, AtaqueGranada.contadorGranadas, AtaqueAK47Script.contadorBalas) = (0, 3, 7, 4, 12);
		// Multiplier 5 over 10 frames reaches distance 1, shown as "001"; a record is set, and
		// money 7 covers 7.
		ScoreSystem s = Puntos (5, 7);
		Engine.Frame (10);
		Assert.Equal (1f, ScoreSystem.myDistance, 4);
		Assert.Equal (("3", "7", "001", "4", "12"), (s.Score.text, s.Money.text, s.Distance.text, s.contadorGranadas.text, s.contadorBalas.text));
		Assert.True (s.NewRecord.activeSelf);
		Assert.True (ScoreSystem.CanPay);

		Engine.Quit ();
		// Keeps the same prefs file so the second ScoreSystem reads the high distance the first
		// saved.
		PlayerPrefs.path = PlayerPrefs.path;
		ScoreSystem.HighDistance = ScoreSystem.exactDistance = 0;
		Puntos (5);
		Engine.Frame ();
		Assert.Equal (1f, ScoreSystem.HighDistance, 4);
	}

	[Fact]
	public void ElRecordSoloMientrasSeSuperaYSinDineroNoSePaga () {
		// A stored best of 1.05 beats the 1.0 reached after 10 frames; money 7 is short of 8.
		PlayerPrefs.SetFloat ("HighDistance", 1.05f);
		(ScoreSystem.exactDistance, ScoreSystem.myMoney) = (0, 7);
		ScoreSystem s = Puntos (5, 8);
		Engine.Frame (10);
		Assert.False (s.NewRecord.activeSelf);
		Assert.False (ScoreSystem.CanPay);
		// One more frame takes distance to 1.1, past the stored best, so the record shows and is
		// saved.
		Engine.Frame ();
		Assert.True (s.NewRecord.activeSelf);
		Assert.Equal (1.1f, ScoreSystem.HighDistance, 4);
	}

	[Fact]
	public void CadaDistanciaDobleAceleraObjetosYCapas () {
		MoveScript.speed = new Vector2 (5, 0);
		AceleracionScript a = Con<AceleracionScript> ("Aceleracion");
		a.TiempoAceleracion = 100;
		ParallaxNew[] capas = { Con<ParallaxNew> ("FondoUno"), Con<ParallaxNew> ("FondoDos"), Con<ParallaxNew> ("Calle") };
		(a.FondoUno, a.FondoDos, a.CalleUno) = (capas [0].gameObject, capas [1].gameObject, capas [2].gameObject);
		foreach (ParallaxNew capa in capas) capa.gameObject.AddComponent<Renderer> ();
		MoveScript enemigo = Con<MoveScript> ("Enemigo", 10);
		Cargar (a, capas [0], capas [1], capas [2], enemigo);

		// At 99 nothing speeds up; the enemy moves from 10 to 9.9 at speed 5.
		ScoreSystem.myDistance = 99;
		Engine.Frame ();
		Assert.Equal (5, MoveScript.speed.x);
		Assert.Equal (9.9f, enemigo.transform.position.x, 4);
		ScoreSystem.myDistance = 100;
		Engine.Frame ();
		// Milestones at 100 and 200 raise speed 5 to 7 and double the threshold 100 to 200 to 400.
		ScoreSystem.myDistance = 200;
		Engine.Frame ();
		Assert.Equal ((7f, 400f), (MoveScript.speed.x, a.TiempoAceleracion));
		Assert.Equal ((0.03f, 0.02f, 0.1f), (capas [0].speed, capas [1].speed, capas [2].speed));
		Assert.Equal (0.03f * 0.02f, capas [1].renderer.material.mainTextureOffset.x, 6);
		// The two later frames move it 0.12 and 0.14, one per speed increase.
		Assert.Equal (9.9f - 0.12f - 0.14f, enemigo.transform.position.x, 4);
	}

	[Fact]
	public void ElLeaderboardLaDistanciaYLosLogrosVanAPlayGames () {
		Con<AceleracionScript> ("Aceleracion").MostrarLeaderboards ();
		camara.AddComponent<ShakeEffect> ().camaraGameOver = new GameObject ("CamaraGameOver");
		ScoreSystem.myDistance = 57.9f;
		NotificationCenter.DefaultCenter ().PostNotification (null, "CamaraGameOver");
		TiterobotScript titerobot = Con<TiterobotScript> ("Titerobot");
		titerobot.gameObject.AddComponent<Animator> ();
		titerobot.retraso = titerobot.cambiarAnim = 10;
		Cargar (titerobot, Con<TableTransition> ("Mesa").gameObject.AddComponent<Collider2D> (), Jugador ().transform);
		Engine.Frame ();
		// Order matters: leaderboard UI, score 57 from 57.9, then both achievements at 100.
		Assert.Equal (new [] { "ShowLeaderboardUI", "ReportScore 57 LEADERBOARD_ID_PLACEHOLDER",
			"ReportProgress 100 ACHIEVEMENT_ID_PLACEHOLDER_1", "ReportProgress 100 ACHIEVEMENT_ID_PLACEHOLDER_2" }, Social.asked);
	}

	[Fact]
	public void LaPantallaFinalMuestraLosDatosYLosBotonesLlegan () {
		(ScoreSystem.HighDistance, ScoreSystem.myMoney, ScoreSystem.myDistance) = (120.4f, 15, 7.4f);
		ScoreGameOver final = Con<ScoreGameOver> ("CamaraGameOver");
		(final.Record, final.Dinero, final.Distancia) = (Texto (), Texto (), Texto ());
		GameObject[] botones = { new GameObject ("Retry"), new GameObject ("Back"), new GameObject ("MoreGames") };
		foreach (GameObject boton in botones) boton.SetActive (false);
		(final.ButtonRetry, final.ButtonBack, final.ButtonMoreGames) = (botones [0], botones [1], botones [2]);
		Cargar (final);
		Segundos (1.4f);
		// Values are truncated, with distance padded to three digits.
		Assert.Equal (("120", "15", "007"), (final.Record.text, final.Dinero.text, final.Distancia.text));
		Assert.DoesNotContain (botones, b => b.activeSelf);
		// The buttons are expected between 1.4 and 1.6 s.
		Segundos (0.2f);
		Assert.All (botones, b => Assert.True (b.activeSelf));
	}

	[Fact]
	public void LosBloquesCambianCon10Y30 () {
		SpawnControl control = Con<SpawnControl> ("SpawnControl");
		GameObject[] bloques = { Objeto ("Bloque1"), Objeto ("Bloque2"), Objeto ("Bloque3") };
		(control.Bloque1, control.Bloque2, control.Bloque3) = (bloques [0], bloques [1], bloques [2]);
		bloques [1].SetActive (false);
		bloques [2].SetActive (false);
		Engine.Load (bloques);
		Cargar (control);
		// Exactly one block is active: the first below 10, the second from 10 through 29, the
		// third from 30.
		foreach (var (distancia, activo) in new [] { (0f, 0), (10f, 1), (29f, 1), (30f, 2) }) {
			ScoreSystem.myDistance = distancia;
			Engine.Frame ();
			Assert.Equal (activo, System.Array.FindIndex (bloques, b => b.activeSelf));
			Assert.Single (bloques, b => b.activeSelf);
		}
	}
}
