// This example does the engine's part for the run scene. It makes the objects that the scene holds,
// wired as the scene wires them (no art is loaded), runs them frame by frame with a jump and a few
// shots until the game-over screen is up, and quits as the engine does.
using System;
using UnityEngine;

static class Program {

	/// <summary>
	/// Makes an object outside the scene, which Engine.Load brings in later, so SetActive here
	/// wakes nothing.
	/// </summary>
	static GameObject Objeto (string name, float x = 0, float y = 0, GameObject padre = null, bool activo = true) {
		GameObject g = new GameObject (name);
		// The parent is set before the position, so x and y are world coordinates, not offsets
		// from the parent.
		g.transform.parent = padre?.transform;
		g.transform.position = new Vector3 (x, y, 0);
		// An object left inactive gets no Awake or OnEnable at Load; those run only when it is set
		// active later.
		g.SetActive (activo);
		return g;
	}

	static TextMesh Texto (string name, GameObject padre) => Objeto (name, 0, 0, padre).AddComponent<TextMesh> ();

	/// <summary>
	/// ParallaxNew moves this Renderer's texture offset by 0.05 per second, which is 0.001 on each
	/// 0.02 s frame.
	/// </summary>
	static GameObject Capa (string name) {
		GameObject capa = Objeto (name);
		capa.AddComponent<Renderer> ();
		capa.AddComponent<ParallaxNew> ().speed = 0.05f;
		return capa;
	}

	static void Main () {

		GameObject camara = Objeto ("Main Camera");
		// Camera.main finds the camera by this tag, and PlayerControl turns taps into world points
		// through it.
		camara.tag = "MainCamera";
		camara.AddComponent<Camera> ();
		// Starts inactive, so its buttons stay hidden with it; the run loop below stops as soon as
		// Retry's own active flag is set.
		GameObject gameOver = Objeto ("CamaraGameOver", 0, 0, null, false);
		ScoreGameOver final = gameOver.AddComponent<ScoreGameOver> ();
		final.Record = Texto ("Record", gameOver);
		final.Dinero = Texto ("Dinero", gameOver);
		final.Distancia = Texto ("Distancia", gameOver);
		final.ButtonRetry = Objeto ("Retry", 0, 0, gameOver, false);
		final.ButtonBack = Objeto ("Back", 0, 0, gameOver, false);
		final.ButtonMoreGames = Objeto ("MoreGames", 0, 0, gameOver, false);
		camara.AddComponent<ShakeEffect> ().camaraGameOver = gameOver;

		GameObject hud = Objeto ("ScoreSystem");
		ScoreSystem puntos = hud.AddComponent<ScoreSystem> ();
		puntos.Score = Texto ("Score", hud);
		puntos.Money = Texto ("Money", hud);
		puntos.Distance = Texto ("Distance", hud);
		puntos.contadorGranadas = Texto ("contadorGranadas", hud);
		puntos.contadorBalas = Texto ("contadorBalas", hud);
		puntos.NewRecord = Objeto ("NewRecord", 0, 0, hud, false);
		puntos.multiplicadorDistancia = 10;

		AceleracionScript aceleracion = Objeto ("Aceleracion").AddComponent<AceleracionScript> ();
		aceleracion.TiempoAceleracion = 100;
		aceleracion.FondoUno = Capa ("FondoUno");
		aceleracion.FondoDos = Capa ("FondoDos");
		aceleracion.CalleUno = Capa ("Calle");

		// With the default 1 by 1 box, a tap counts on a button only within half a unit of its
		// centre, so the player's box at the origin never takes a tap meant for either button.
		Collider2D disparo = Objeto ("BotonDisparo", 8, -8).AddComponent<Collider2D> ();
		Collider2D salto = Objeto ("BotonSalto", -8, -8).AddComponent<Collider2D> ();
		// Never passed to Engine.Load, so it stays a prefab that Instantiate copies into the
		// scene; the enemy, parachute and heart effect below are kept the same way.
		GameObject bala = new GameObject ("Bala");

		GameObject jugador = Objeto ("Player");
		jugador.tag = "Player";
		jugador.AddComponent<Collider2D> ();
		jugador.AddComponent<Rigidbody2D> ();
		jugador.AddComponent<PlayerBasics> ();
		PlayerControl control = jugador.AddComponent<PlayerControl> ();
		control.colisionSalto = salto;
		GameObject cuchillo = Objeto ("Cuchillo", 0.5f, 0, jugador);
		GameObject granadas = Objeto ("Granadas", 0.5f, 0, jugador, false);
		GameObject rifle = Objeto ("AK47", 0.5f, 0, jugador, false);
		Objeto ("DisparadorAK47", 1, 0, rifle);
		// The order fixes PlayerControl's numbering: ArmaActual 1 shows the knife, 2 the grenades
		// and 3 the rifle, and each weapon is active only while its number is current.
		control.Armas = new [] { cuchillo, granadas, rifle };
		foreach (GameObject arma in control.Armas) {
			arma.AddComponent<Animator> ();
			arma.AddComponent<BulletFireScript> ().bullet = bala;
		}
		AtaqueCuchillo ataqueCuchillo = cuchillo.AddComponent<AtaqueCuchillo> ();
		ataqueCuchillo.colisionDisparo = disparo;
		// Found because the loop above put a BulletFireScript on every weapon.
		ataqueCuchillo.fireScript = cuchillo.GetComponent<BulletFireScript> ();
		AtaqueGranada ataqueGranada = granadas.AddComponent<AtaqueGranada> ();
		ataqueGranada.colisionDisparo = disparo;
		ataqueGranada.fireScript = granadas.GetComponent<BulletFireScript> ();
		rifle.AddComponent<AudioSource> ();
		AtaqueAK47Script ataqueRifle = rifle.AddComponent<AtaqueAK47Script> ();
		ataqueRifle.colisionDisparo = disparo;
		ataqueRifle.bullet = bala;

		GameObject tutorial = Objeto ("Tutorial");
		tutorial.AddComponent<Animator> ();
		TutorialScript ayuda = tutorial.AddComponent<TutorialScript> ();
		ayuda.BotonDisparo = Objeto ("AyudaDisparo", 0, 0, tutorial);
		ayuda.BotonSalto = Objeto ("AyudaSalto", 0, 0, tutorial);

		// PlayerBasics checks this tag: each new overlap with the player costs 10 HP, so from the
		// starting 30 the third hit ends the run.
		GameObject enemigo = new GameObject ("Enemigo") { tag = "Enemy" };
		enemigo.AddComponent<Collider2D> ();
		enemigo.AddComponent<MoveScript> ();
		Spawn spawn = Objeto ("Spawn", 12).AddComponent<Spawn> ();
		spawn.obj = new [] { enemigo };
		spawn.retraso = 1;

		// At MoveScript's starting 5 units a second (0.1 per frame), the crate, 20 units out,
		// overlaps the player once it is within 1 unit, about 3.8 s in, if the speed has not been
		// raised first.
		GameObject caja = Objeto ("Caja", 20);
		caja.AddComponent<Collider2D> ();
		caja.AddComponent<MoveScript> ();
		RecargaScript recarga = caja.AddComponent<RecargaScript> ();
		// 3 is the rifle in PlayerControl's numbering.
		recarga.numeroArma = 3;
		recarga.Paracaidas = new GameObject ("Paracaidas");
		recarga.Paracaidas.AddComponent<ParacaidasDestroy> ();

		// At the same starting speed, the heart, 25 units out, reaches the player about 4.8 s in.
		GameObject corazon = Objeto ("Corazon", 25);
		corazon.AddComponent<Collider2D> ();
		corazon.AddComponent<MoveScript> ();
		GameObject efecto = new GameObject ("EfectoCorazon");
		efecto.AddComponent<ParticleSystem> ();
		efecto.AddComponent<Renderer> ();
		corazon.AddComponent<RestoreHealthScript> ().EfectoCorazon = efecto;

		// Only these roots and their children enter the scene; Awake and OnEnable run now on the
		// active ones, while Start waits for the first frame.
		Engine.Load (camara, gameOver, hud, aceleracion.gameObject, disparo.gameObject, salto.gameObject, jugador, tutorial, spawn.gameObject, caja, corazon);

		// A press on the jump button, then one on the fire button every two seconds, held 0.2 s.
		for (int frame = 1; !final.ButtonRetry.activeSelf && frame < 6000; frame++) {
			// ScreenToWorldPoint leaves positions as they are, so pointing at a button's position
			// hits its collider; frames 1 to 99 aim at jump and all later ones at fire, and the
			// 6000-frame bound ends the run after 120 s of game time.
			Input.mousePosition = frame < 100 ? salto.transform.position : disparo.transform.position;
			// Held on frames 50 to 59 of each hundred; a press registers only on the first held
			// frame, so frame 50 taps jump, and frames 150, 250 and so on tap fire.
			Input.mouseHeld = frame % 100 >= 50 && frame % 100 < 60;
			Engine.Frame ();
			// Every 50 frames of 0.02 s, this is one line per second of game time.
			if (frame % 50 == 0) {
				Console.WriteLine ($"{Time.time,4:0}s  distance {puntos.Distance.text}  score {puntos.Score.text}  money {puntos.Money.text}  grenades {puntos.contadorGranadas.text}  ammo {puntos.contadorBalas.text}  HP {PlayerBasics.PlayerHP}  weapon {PlayerControl.ArmaActual}");
			}
		}
		Console.WriteLine ($"GAME OVER  record {final.Record.text}  money {final.Dinero.text}  distance {final.Distancia.text}");
		// Lists each leaderboard and achievement call the run made.
		Console.WriteLine ("Play Games was asked: " + string.Join (", ", Social.asked));
		Engine.Quit ();
	}
}
