using UnityEngine;
using Xunit;

public class JugadorTests : Escena {

	/// <summary>
	/// Fire-button collider at (8,-8); Pulsar moves the mouse onto it. C# runs this initializer
	/// before the Escena constructor, and the collider reaches the scene only through Cargar in
	/// Arma.
	/// </summary>
	readonly Collider2D boton = Con<Collider2D> ("BotonDisparo", 8, -8);

	/// <summary>
	/// Builds a weapon of type T with an Animator and a BulletFireScript that fires bala, wires the
	/// button and the fire script into it, and loads button and weapon together.
	/// </summary>
	T Arma<T> (float x = 0, float y = 0) where T : MonoBehaviour, new () {
		T arma = Con<T> (typeof (T).Name, x, y);
		arma.gameObject.AddComponent<Animator> ();
		arma.gameObject.AddComponent<BulletFireScript> ().bullet = bala;
		// The constraint only knows MonoBehaviour, so the two fields are set by name; GetField
		// returns null for a type without such a public field, and SetValue then throws
		// NullReferenceException.
		typeof (T).GetField ("colisionDisparo").SetValue (arma, boton);
		typeof (T).GetField ("fireScript").SetValue (arma, arma.GetComponent<BulletFireScript> ());
		Cargar (boton, arma);
		return arma;
	}

	[Fact]
	public void ElCuchilloAtacaSoloAlPulsarSuBoton () {
		// Reset because the counter is static and this test expects exactly one shot to be
		// counted.
		TutorialScript.contadorDisparo = 0;
		// The knife sits at (1,2), and the single bullet clone is expected at (1,2,0).
		AtaqueCuchillo cuchillo = Arma<AtaqueCuchillo> (1, 2);
		Pulsar (boton);
		Assert.True (cuchillo.atacando);
		Assert.True (cuchillo.GetComponent<Animator> ().parameters ["Atacando"]);
		Assert.Equal (new Vector3 (1, 2, 0), Assert.Single (Clones (bala)).transform.position);
		Assert.Equal (1, TutorialScript.contadorDisparo);
		// About 0.2 s after the press the Atacando parameter is expected to be off again.
		Segundos (0.2f);
		Assert.False (cuchillo.GetComponent<Animator> ().parameters ["Atacando"]);

		// Holding the mouse at (0,5), well away from the button at (8,-8), must neither start an
		// attack nor fire a second bullet.
		Input.mousePosition = new Vector3 (0, 5, 0);
		Input.mouseHeld = true;
		Engine.Frame ();
		Assert.False (cuchillo.atacando);
		Assert.Single (Clones (bala));
	}

	[Fact]
	public void CadaGranadaGastaUnaYSinGranadasVuelveAlCuchillo () {
		// Slot 2 is the grenade; the first frame after loading is expected to fill the grenades to
		// 10.
		PlayerControl.ArmaActual = 2;
		Arma<AtaqueGranada> ();
		Engine.Frame ();
		Assert.Equal (10, AtaqueGranada.contadorGranadas);
		Pulsar (boton);
		Assert.Equal (9, AtaqueGranada.contadorGranadas);
		Assert.Single (Clones (bala));
		Assert.Equal (2, PlayerControl.ArmaActual);
		// With one grenade left, the throw that spends it is expected to switch back to slot 1,
		// the knife.
		AtaqueGranada.contadorGranadas = 1;
		Pulsar (boton);
		Assert.Equal (1, PlayerControl.ArmaActual);
	}

	[Fact]
	public void ElRifleDisparaDeSuReservaMientrasSeMantiene () {
		PlayerControl.ArmaActual = 3;
		AtaqueAK47Script rifle = Con<AtaqueAK47Script> ("AK47");
		(rifle.colisionDisparo, rifle.bullet) = (boton, bala);
		rifle.gameObject.AddComponent<AudioSource> ();
		// The muzzle object is loaded by name only; the fired bullet is later expected at its
		// position (3,1,0).
		Engine.Load (Objeto ("DisparadorAK47", 3, 1));
		Cargar (boton, rifle);
		// The first frame is expected to pool 30 bullet clones and set a reserve of 50.
		Engine.Frame ();
		Assert.Equal (30, Clones (bala).Length);
		Assert.Equal (50, AtaqueAK47Script.contadorBalas);

		Pulsar (boton);
		GameObject disparada = Assert.Single (Clones (bala), b => b.activeSelf);
		Assert.Equal (new Vector3 (3, 1, 0), disparada.transform.position);
		Assert.Equal (49, AtaqueAK47Script.contadorBalas);
		// Held for 26 frames, the rifle is expected to fire 4 to 6 more shots from 49; the range
		// allows for where the fire-rate timer falls.
		Pulsar (boton, 26);
		Assert.InRange (AtaqueAK47Script.contadorBalas, 43, 45);
		int balas = AtaqueAK47Script.contadorBalas;
		// Half a second after release no more shots are expected.
		Segundos (0.5f);
		Assert.Equal (balas, AtaqueAK47Script.contadorBalas);
		Assert.Equal (3, PlayerControl.ArmaActual);

		// With one round left, one frame without a press is expected to drop back to the knife.
		AtaqueAK47Script.contadorBalas = 1;
		Engine.Frame ();
		Assert.Equal (1, PlayerControl.ArmaActual);
	}

	[Fact]
	public void SoloElArmaActualEstaYLasCajasLaCambian () {
		GameObject jugador = Jugador ();
		PlayerControl control = jugador.AddComponent<PlayerControl> ();
		control.Armas = new [] { Objeto ("Cuchillo"), Objeto ("Granadas"), Objeto ("AK47") };
		Engine.Load (control.Armas);
		Engine.Load (jugador);
		Engine.Frame ();
		// Only the first weapon is expected to be active after the first frame.
		Assert.Equal (new [] { true, false, false }, System.Array.ConvertAll (control.Armas, a => a.activeSelf));

		GameObject humo = new GameObject ("Paracaidas");
		// A box of weapon 2 then one of weapon 3: each is expected to select its weapon, refill it
		// (10 grenades or 50 rounds), leave only slot numero − 1 active, destroy itself and leave
		// one Paracaidas clone.
		foreach (int numero in new [] { 2, 3 }) {
			RecargaScript caja = Con<RecargaScript> ("Caja");
			caja.gameObject.AddComponent<Collider2D> ();
			(caja.numeroArma, caja.Paracaidas) = (numero, humo);
			Cargar (caja);
			Engine.Frame ();
			Assert.Equal ((numero, numero == 2 ? 10 : 50), (PlayerControl.ArmaActual, numero == 2 ? AtaqueGranada.contadorGranadas : AtaqueAK47Script.contadorBalas));
			Assert.True (control.Armas [numero - 1].activeSelf);
			Assert.Single (control.Armas, a => a.activeSelf);
			// Unity objects compare false once destroyed, so this checks the box is gone.
			Assert.False (caja);
		}
		Assert.Equal (2, Clones (humo).Length);

		// From the knife, the ArmaVolador pickup is expected to select slot 2.
		PlayerControl.ArmaActual = 1;
		Cargar (Con<ArmaVolador> ("ArmaVolador").gameObject.AddComponent<Collider2D> ());
		Engine.Frame ();
		Assert.Equal (2, PlayerControl.ArmaActual);
	}

	[Fact]
	public void LosEnemigosQuitanVidaYElCorazonCuraHastaQueLlegaElFin () {
		GameObject gameOver = new GameObject ("CamaraGameOver");
		gameOver.SetActive (false);
		camara.AddComponent<ShakeEffect> ().camaraGameOver = gameOver;
		// Distance 12.5 is reported below as the integer 12.
		ScoreSystem.myDistance = 12.5f;
		Cargar (Jugador ().AddComponent<PlayerBasics> ());
		Engine.Frame ();
		Assert.Equal (30, PlayerBasics.PlayerHP);

		// One enemy contact is expected to take 10 of the 30 HP and tilt the camera.
		Cargar (Con<Collider2D> ("Enemigo", 0, 0, "Enemy"));
		Engine.Frame ();
		Assert.Equal (20, PlayerBasics.PlayerHP);
		Assert.NotEqual (Quaternion.identity, camara.transform.rotation);

		GameObject efecto = new GameObject ("EfectoCorazon");
		efecto.AddComponent<ParticleSystem> ();
		efecto.AddComponent<Renderer> ();
		// Two hearts at 20 HP: the first heals to 30, the second leaves 30, so healing stops at
		// 30.
		foreach (int vida in new [] { 30, 30 }) {
			RestoreHealthScript corazon = Con<RestoreHealthScript> ("Corazon");
			corazon.EfectoCorazon = efecto;
			Cargar (corazon.gameObject.AddComponent<Collider2D> ());
			Engine.Frame ();
			Assert.Equal (vida, PlayerBasics.PlayerHP);
			Assert.False (corazon);
		}
		// Exactly one heart-effect clone is expected, drawn on the Front sorting layer.
		Assert.Equal ("Front", Assert.Single (Clones (efecto)).renderer.sortingLayerName);

		// Four hits at once take 30 to −10, so HP is not held at zero, and the score is reported
		// once.
		for (int i = 0; i < 4; i++) Cargar (Con<Collider2D> ("Enemigo", 0, 0, "Enemy"));
		Engine.Frame ();
		Assert.Equal (-10, PlayerBasics.PlayerHP);
		Assert.Equal (new [] { "ReportScore 12 LEADERBOARD_ID_PLACEHOLDER" }, Social.asked);
		// The game-over camera is expected to switch on between 0.54 and 0.64 s after death.
		Segundos (0.54f);
		Assert.False (gameOver.activeSelf);
		Segundos (0.1f);
		Assert.True (gameOver.activeSelf);
	}

	[Fact]
	public void ElSaltoYElPrimerDisparoCierranElTutorial () {
		// Zero means the tutorial has not been completed, so it runs.
		TutorialScript.contadortutorial = 0;
		Collider2D salto = Con<Collider2D> ("BotonSalto", -8, -8);
		GameObject jugador = Jugador ();
		Rigidbody2D cuerpo = jugador.AddComponent<Rigidbody2D> ();
		PlayerControl control = jugador.AddComponent<PlayerControl> ();
		(control.Armas, control.colisionSalto) = (new GameObject [0], salto);
		TutorialScript tutorial = Con<TutorialScript> ("Tutorial");
		tutorial.gameObject.AddComponent<Animator> ();
		(tutorial.BotonDisparo, tutorial.BotonSalto) = (Objeto ("AyudaDisparo"), Objeto ("AyudaSalto"));
		Cargar (salto, control, tutorial);
		// A press on the jump button is expected to set vertical velocity 10 and count one jump,
		// with the jump help still shown.
		Pulsar (salto);
		Assert.Equal ((10f, 1), (cuerpo.velocity.y, TutorialScript.contadorSalto));
		Assert.True (tutorial.BotonSalto.activeSelf);

		// The first counted shot is expected to start FadeOut and hide both helps; the tutorial
		// object goes inactive between 0.4 and 0.6 s later.
		TutorialScript.contadorDisparo = 1;
		Engine.Frame ();
		Assert.True (tutorial.GetComponent<Animator> ().parameters ["FadeOut"]);
		Assert.False (tutorial.BotonDisparo.activeSelf || tutorial.BotonSalto.activeSelf);
		Segundos (0.4f);
		Assert.True (tutorial.gameObject.activeSelf);
		Segundos (0.2f);
		Assert.False (tutorial.gameObject.activeSelf);

		// With the tutorial marked done, a new one is expected to switch itself off on its first
		// frame.
		TutorialScript.contadortutorial = 1;
		TutorialScript otro = Con<TutorialScript> ("Tutorial");
		Cargar (otro);
		Engine.Frame ();
		Assert.False (otro.gameObject.activeSelf);
	}

	[Fact]
	public void LaMesaGuardaVidaYArmaParaLaOtraEscenaYUnaCarreraNuevaEmpiezaDeCero () {
		(PlayerBasics.PlayerHP, PlayerControl.ArmaActual) = (20, 3);
		TableTransition mesa = Con<TableTransition> ("Mesa");
		// Touched by an enemy, the table is expected to remove the enemy and stay; only the
		// player's touch loads TableScene and removes it.
		Cargar (mesa.gameObject.AddComponent<Collider2D> (), Con<Collider2D> ("Enemigo", 0, 0, "Enemy"));
		Engine.Frame ();
		Assert.Null (GameObject.Find ("Enemigo"));
		Assert.NotNull (GameObject.Find ("Mesa"));
		Engine.Load (Jugador ());
		Engine.Frame ();
		Assert.Equal ("TableScene", Application.loadedLevelName);
		Assert.Null (GameObject.Find ("Mesa"));

		(ScoreSystem.exactDistance, ScoreSystem.myScore, ScoreSystem.myMoney, AtaqueGranada.contadorGranadas, AtaqueAK47Script.contadorBalas) = (40, 2, 3, 6, 9);
		TableScore tabla = Con<TableScore> ("TableScore");
		(tabla.ScoreTable, tabla.MoneyTable, tabla.DistanceTable, tabla.contadorGranadasTable, tabla.contadorBalasTable) = (Texto (), Texto (), Texto (), Texto (), Texto ());
		TechoScore techo = Con<TechoScore> ("TechoScore");
		(techo.ScoreTecho, techo.MoneyTecho, techo.DistanceTecho, techo.contadorGranadasTecho, techo.contadorBalasTecho) = (Texto (), Texto (), Texto (), Texto (), Texto ());
		Cargar (tabla, techo);
		// Two runs: the first expects the HP 20 and weapon 3 saved before the table, the second,
		// after Engine.Quit, a fresh 30 HP and the knife.
		for (int escena = 0; escena < 2; escena++) {
			GameObject jugador = Jugador ();
			jugador.AddComponent<PlayerBasics> ();
			jugador.AddComponent<PlayerControl> ().Armas = new GameObject [0];
			Engine.Load (jugador);
			Engine.Frame ();
			Assert.Equal (escena == 0 ? (20, 3) : (30, 1), (PlayerBasics.PlayerHP, PlayerControl.ArmaActual));
			Engine.Quit ();
		}
		// Distance is shown with three digits, so 40 becomes "040".
		Assert.Equal (("2", "3", "040", "6", "9"), (tabla.ScoreTable.text, tabla.MoneyTable.text, tabla.DistanceTable.text, tabla.contadorGranadasTable.text, tabla.contadorBalasTable.text));
		Assert.Equal (("2", "3", "040", "6", "9"), (techo.ScoreTecho.text, techo.MoneyTecho.text, techo.DistanceTecho.text, techo.contadorGranadasTecho.text, techo.contadorBalasTecho.text));
		// The saved distance is expected slightly above the 40 set earlier.
		Assert.Equal (40.02f, PlayerPrefs.GetFloat ("myDistance"), 4);
	}

	[Fact]
	public void SoloElJugadorRecogeAJummerYAShotsi () {
		// The flag starts true; an enemy alone at (4,0) is expected to clear it and leave Jummer
		// hidden and both pickups in place.
		ActivarJummer.activeJummer = true;
		ActivarJummer activar = Con<ActivarJummer> ("ActivarJummer");
		activar.Jummer = new GameObject ("Jummer");
		activar.Jummer.SetActive (false);
		ShotsiGotsiScript shotsi = Con<ShotsiGotsiScript> ("Shotsi", 4, 0);
		(shotsi.ShotsiBesos, shotsi.ShotsiAtrapado) = (new AudioClip (), new GameObject ("Atrapado"));
		RecargaJummer recarga = Con<RecargaJummer> ("RecargaJummer", 4, 0);
		Cargar (activar, shotsi.gameObject.AddComponent<Collider2D> (), recarga.gameObject.AddComponent<Collider2D> (), Con<Collider2D> ("Enemigo", 4, 0));
		Engine.Frame ();
		Assert.False (ActivarJummer.activeJummer || activar.Jummer.activeSelf);
		Assert.True (shotsi && recarga);

		// The player at (4,0) is expected to show Jummer, play the kiss clip once, leave one
		// Atrapado clone at (4,0,0) and destroy both pickups.
		Engine.Load (Jugador (4));
		Engine.Frame ();
		Assert.True (activar.Jummer.activeSelf);
		Assert.Equal (1, shotsi.ShotsiBesos.timesPlayed);
		Assert.Equal (new Vector3 (4, 0, 0), Assert.Single (Clones (shotsi.ShotsiAtrapado)).transform.position);
		Assert.False (shotsi || recarga);
	}
}
