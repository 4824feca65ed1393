using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep static state and the engine stand-in is one scene: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene with a main camera, its own PlayerPrefs file and nothing
/// asked of Play Games.
/// </summary>
public abstract class Escena {

	protected readonly GameObject camara;
	protected readonly GameObject bala = new GameObject ("Bala");

	protected Escena () {
		Engine.Quit ();
		PlayerPrefs.path = Path.GetTempFileName ();
		Social.asked.Clear ();
		Input.mouseHeld = false;
		Application.loadedLevel = 0;
		Engine.Frame ();
		camara = Objeto ("Main Camera");
		camara.tag = "MainCamera";
		camara.AddComponent<Camera> ();
		Engine.Load (camara);
	}

	protected static GameObject Objeto (string name, float x = 0, float y = 0, string tag = "Untagged") {
		GameObject g = new GameObject (name) { tag = tag };
		g.transform.position = new Vector3 (x, y, 0);
		return g;
	}

	protected static T Con<T> (string name, float x = 0, float y = 0, string tag = "Untagged") where T : Component, new () => Objeto (name, x, y, tag).AddComponent<T> ();

	protected static TextMesh Texto () => new GameObject ("Texto").AddComponent<TextMesh> ();

	protected static void Cargar (params Component[] componentes) => Engine.Load (componentes.Select (c => c.gameObject).ToArray ());

	protected static void Segundos (float segundos) => Engine.Frame ((int)System.Math.Round (segundos / Time.fixedDeltaTime));

	protected static GameObject[] Clones (GameObject prefab) => Engine.objects.Where (g => g.name == prefab.name + "(Clone)").ToArray ();

	// A press and release of button 0 on the object.
	protected static void Pulsar (Component boton, int fotogramas = 1) {
		Input.mousePosition = boton.transform.position;
		Input.mouseHeld = true;
		Engine.Frame (fotogramas);
		Input.mouseHeld = false;
		Engine.Frame ();
	}

	protected static GameObject Jugador (float x = 0) {
		GameObject jugador = Objeto ("Player", x, 0, "Player");
		jugador.AddComponent<Collider2D> ();
		return jugador;
	}
}
