/*
 * Exercises the world scripts: enemy and unit spawners, platform and street-line spawners, the
 * banner and its timer, and timed visual and sound effects. Each test places components with the
 * Escena helpers, loads them, steps frames or seconds and checks clones, positions, rotations and
 * timers.
 */
using UnityEngine;
using Xunit;

public class MundoTests : Escena {

	[Fact]
	public void LosSpawnersSacanUnidadesCadaTanto () {
		GameObject enemigo = new GameObject ("Enemigo");
		Spawn spawn = Con<Spawn> ("Spawn", 12);
		(spawn.obj, spawn.retraso, spawn.spawnMin, spawn.spawnMax) = (new [] { enemigo }, 1, 1, 1.5f);
		GameObject gallina = new GameObject ("BlackChicken");
		SpawnUnidades unidades = Con<SpawnUnidades> ("SpawnUnidades");
		(unidades.obj, unidades.spawnMin, unidades.spawnMax) = (new [] { gallina }, 1, 1);
		TiterobotScript titerobot = Con<TiterobotScript> ("Titerobot");
		(titerobot.AudioBlackChicken, titerobot.obj, titerobot.retraso, titerobot.cambiarAnim) = (new AudioClip (), new [] { enemigo }, 10, 0.5f);
		titerobot.gameObject.AddComponent<Animator> ();
		Cargar (spawn, unidades, titerobot);
		// At 0.96 s no enemy is expected yet, one chicken is, and Titerobot has played its sound
		// once and set Static.
		Segundos (0.96f);
		Assert.Empty (Clones (enemigo));
		GameObject primera = Assert.Single (Clones (gallina));
		Assert.Equal (1, titerobot.AudioBlackChicken.timesPlayed);
		Assert.True (titerobot.GetComponent<Animator> ().parameters ["Static"]);

		// Just past 1 s one enemy appears at the spawner's (12,0,0); there is still one chicken,
		// but the first was destroyed, so another replaced it.
		Segundos (0.1f);
		Assert.Equal (new Vector3 (12, 0, 0), Assert.Single (Clones (enemigo)).transform.position);
		Assert.Single (Clones (gallina));
		Assert.False (primera);
		// Within the 1.5 s maximum gap a second enemy is expected.
		Segundos (1.5f);
		Assert.Equal (2, Clones (enemigo).Length);
	}

	[Fact]
	public void LasPlataformasVienenUnaTrasOtraSalvoEnLosNiveles3A5 () {
		// Platform at x 5 with children at 5, 6 and 7; only the last two get a SpriteRenderer.
		GameObject plataforma = Objeto ("Plataforma", 5);
		for (int i = 0; i < 3; i++) {
			GameObject tramo = Objeto ("Tramo", 5 + i);
			if (i > 0) tramo.AddComponent<SpriteRenderer> ();
			tramo.transform.parent = plataforma.transform;
		}
		// Level 1 expects a steady stream; level 3 expects a single platform.
		foreach (int nivel in new [] { 1, 3 }) {
			Application.loadedLevel = nivel;
			PlatformSpawner.platformsSpeed = 5;
			PlatformSpawner spawner = Con<PlatformSpawner> ("PlatformSpawner");
			(spawner.objects, spawner.capa) = (new [] { plataforma }, "Suelo");
			Cargar (spawner);
			Engine.Frame ();
			Assert.Equal (new Vector3 (5, 0, 0), Assert.Single (Clones (plataforma)).transform.position);
			// After 53 more frames level 3 still has one unmoved platform, so the loop ends there.
			Engine.Frame (53);
			GameObject[] hechas = Clones (plataforma);
			if (nivel == 3) {
				Assert.Equal (new Vector3 (5, 0, 0), Assert.Single (hechas).transform.position);
				break;
			}
			Assert.Equal (2, hechas.Length);
			// On level 1 consecutive platforms are 3 units apart.
			Assert.Equal (3f, hechas [1].transform.position.x - hechas [0].transform.position.x, 4);
			Assert.Equal (new [] { "Default", "Suelo", "Suelo" }, System.Array.ConvertAll (new [] { 0, 1, 2 },
				i => hechas [1].transform.GetChild (i).GetComponent<SpriteRenderer> ()?.sortingLayerName ?? "Default"));
			Engine.Quit ();
		}
	}

	[Fact]
	public void LasLineasDeLaCalleSalenCadaTantoYAvanzan () {
		GameObject linea = new GameObject ("Linea");
		linea.AddComponent<StreetLineScript> ();
		LineaCalleSpawner spawner = Con<LineaCalleSpawner> ("LineaCalleSpawner", 4, 1);
		(spawner.line, spawner.rate) = (linea, 0.5f);
		Cargar (spawner);
		// Rate 0.5: none at 0.48 s, one two frames later.
		Segundos (0.48f);
		Assert.Empty (Clones (linea));
		Engine.Frame (2);
		GameObject hecha = Assert.Single (Clones (linea));
		Assert.Equal (spawner.transform, hecha.transform.parent);
		// Parented to the spawner at x 4, the line has moved 0.03 left and kept y 1.
		Assert.Equal (3.97f, hecha.transform.position.x, 4);
		Assert.Equal (1f, hecha.transform.position.y);
	}

	[Fact]
	public void ElBannerSeCargaOcultoYSeMuestraOcultaYDestruye () {
		PublicidadScript publicidad = Con<PublicidadScript> ("Publicidad");
		publicidad.showBanner ();
		var banner = publicidad.bannerView.client;
		// showBanner is expected to load the banner at the top without showing it.
		Assert.True (banner.loaded && !banner.shown && banner.position == GoogleMobileAds.Api.AdPosition.Top);
		publicidad.MostrarBanner ();
		Assert.True (banner.shown);
		publicidad.OcultarBanner ();
		Assert.False (banner.shown);
		publicidad.removeBanner ();
		Assert.True (banner.destroyed);

		QuitarPublicidad quitar = Con<QuitarPublicidad> ("QuitarPublicidad");
		quitar.tiempo = 0.1f;
		Cargar (quitar);
		// The countdown drops from 0.1 to 0.06 in 0.04 s and is expected to restart at 10 when it
		// runs out.
		Segundos (0.04f);
		Assert.Equal (0.06f, quitar.tiempo, 4);
		Segundos (0.06f);
		Assert.Equal (10f, quitar.tiempo);
	}

	[Fact]
	public void LosEfectosGiranDesplazanSuenanYSeVanATiempo () {
		CircleMovement circulo = Con<CircleMovement> ("Circulo", 2, 0);
		Transform pivot = Objeto ("pivot", 1, 0).transform;
		pivot.parent = circulo.transform;
		BackgroundHorizontalScroll fondo = Con<BackgroundHorizontalScroll> ("Fondo");
		fondo.gameObject.AddComponent<Renderer> ();
		fondo.velocidad = 2;
		TitiriteroScript titiritero = Con<TitiriteroScript> ("Titiritero");
		titiritero.gameObject.AddComponent<AudioSource> ().isPlaying = true;
		titiritero.Titiritero = new AudioClip ();
		AutodestruccionScript auto = Con<AutodestruccionScript> ("Autodestruccion");
		auto.tiempo = 0.3f;
		Component[] temporales = { auto, Con<AlertaScript> ("Alerta"), Con<ParacaidasDestroy> ("Paracaidas") };
		Cargar (circulo, fondo, titiritero);

		// One degree per frame: 31 degrees after 31 frames with the direction at −1; 20 more
		// frames leave the angle unchanged, and the direction is 1 after 40 more.
		Engine.Frame (31);
		Assert.Equal (31f, circulo.transform.rotation.eulerAngles.z, 2);
		Assert.Equal (-1f, circulo.grados);
		Engine.Frame (20);
		Assert.Equal (31f, circulo.transform.rotation.eulerAngles.z, 2);
		Engine.Frame (40);
		Assert.Equal (1f, circulo.grados);
		Assert.Equal (1f, pivot.position.x, 4);
		// The texture offset follows elapsed time times velocidad 2.
		Assert.Equal (Time.time * 2, fondo.renderer.material.mainTextureOffset.x, 4);

		Assert.Equal (1, titiritero.Titiritero.timesPlayed);
		titiritero.gameObject.SetActive (false);
		// Deactivating the object is expected to stop its audio.
		Assert.False (titiritero.audio.isPlaying);

		Cargar (temporales);
		float inicio = Time.time;
		// Lifetimes of 0.3, 0.7 and 2.7 s; each is checked 0.02 s before and 0.08 s after,
		// measured from loading so the steps do not add up.
		foreach (var (temporal, tiempo) in new [] { (0, 0.3f), (2, 0.7f), (1, 2.7f) }) {
			Segundos (inicio + tiempo - 0.02f - Time.time);
			Assert.True (temporales [temporal]);
			Segundos (0.1f);
			Assert.False (temporales [temporal]);
		}
	}
}
