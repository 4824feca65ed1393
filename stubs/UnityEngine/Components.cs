// Stand-in for Unity's built-in components (UnityEngine.dll). Nothing is drawn, played or
// simulated: each keeps what the scripts set, so that a run can read it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Camera : Component {

		public float aspect;

		public static Camera main => Engine.Live ().OfType<Camera> ().FirstOrDefault (c => c.gameObject.tag == "MainCamera");

		// Screen and world are one here.
		public Vector3 ScreenToWorldPoint (Vector3 position) => position;
	}

	/// <summary>
	/// A box of size about its object's position.
	/// </summary>
	public class Collider2D : Component {

		public Vector2 size = new Vector2 (1, 1);

		internal bool Contains (Vector2 p) => Math.Abs (p.x - transform.position.x) <= size.x / 2 && Math.Abs (p.y - transform.position.y) <= size.y / 2;

		internal bool Overlaps (Collider2D o) => Math.Abs (o.transform.position.x - transform.position.x) < (size.x + o.size.x) / 2
			&& Math.Abs (o.transform.position.y - transform.position.y) < (size.y + o.size.y) / 2;
	}

	public static class Physics2D {

		public static Collider2D OverlapPoint (Vector2 point) => Engine.Live ().OfType<Collider2D> ().FirstOrDefault (c => c.Contains (point));
	}

	public class Rigidbody2D : Component {

		public Vector2 velocity;
	}

	public class Material {

		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component {

		Material instance;
		public string sortingLayerName = "Default";
		public Material material => instance ??= new Material ();
	}

	public class SpriteRenderer : Renderer {
	}

	public class ParticleSystem : Component {
	}

	public class TextMesh : Component {

		public string text;
	}

	public class Animator : Component {

		Dictionary<string, bool> values;
		public Dictionary<string, bool> parameters => values ??= new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) => parameters [name] = value;
		public void SetTrigger (string name) => parameters [name] = true;
	}

	public class AudioClip : Object {

		public int timesPlayed;
	}

	public class AudioSource : Component {

		public bool isPlaying;

		public void Play () => isPlaying = true;
		public void Stop () => isPlaying = false;

		// A clip that no art gives is played as silence.
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position, float volume) {
			if (clip) clip.timesPlayed++;
		}
	}
}
