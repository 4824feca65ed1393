// Stand-in for Unity's object model (UnityEngine.dll): objects, components and behaviours of
// one scene, with only the members that the game's scripts call. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {

		public string name;
		internal bool destroyed;

		// As in the engine, a destroyed object equals null and is false.
		public static implicit operator bool (Object o) => !(o is null) && !o.destroyed;
		public static bool operator == (Object a, Object b) => a || b ? ReferenceEquals (a, b) : true;
		public static bool operator != (Object a, Object b) => !(a == b);
		public override bool Equals (object o) => base.Equals (o);
		public override int GetHashCode () => base.GetHashCode ();

		public static Object Instantiate (Object original) => Engine.Instantiate ((GameObject)original, null, Quaternion.identity);
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) => Engine.Instantiate ((GameObject)original, position, rotation);
		/// <summary>
		/// Only a GameObject can be destroyed here, and a component fails the cast, whereas Unity
		/// removes just that component.
		/// </summary>
		public static void Destroy (Object obj, float t = 0f) => Engine.Destroy ((GameObject)obj, t);
		public static Object FindObjectOfType (Type type) => Engine.Live ().FirstOrDefault (type.IsInstanceOfType);
	}

	/// <summary>
	/// Made by the host, an object stays out of the scene (a prefab) until Engine.Load puts it in.
	/// </summary>
	public class GameObject : Object {

		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		internal bool inScene;
		public bool activeSelf { get; internal set; } = true;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public Renderer renderer => GetComponent<Renderer> ();

		public void SetActive (bool value) {
			bool was = activeInHierarchy;
			activeSelf = value;
			if (inScene && was != activeInHierarchy) Engine.Activate (this, value);
		}

		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new () {
			T c = new T { gameObject = this };
			components.Add (c);
			if (inScene && activeInHierarchy) Engine.Wake (c, true);
			return c;
		}

		/// <summary>
		/// A message that no component answers is skipped silently here, whereas Unity by default
		/// logs an error.
		/// </summary>
		public void SendMessage (string methodName, object value) {
			foreach (Component c in components.ToArray ()) Engine.Send (c, methodName, value);
		}

		/// <summary>
		/// Only whole names are matched here; Unity's Find also takes a path with slashes.
		/// </summary>
		public static GameObject Find (string name) => Engine.objects.Find (g => g.name == name && g.activeInHierarchy);
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }
		internal bool awake, started;

		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;
		public AudioSource audio => GetComponent<AudioSource> ();
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
		public void SendMessage (string methodName, object value) => gameObject.SendMessage (methodName, value);
		internal Component Clone () => (Component)MemberwiseClone ();
	}

	public class MonoBehaviour : Component {

		public void Invoke (string methodName, float time) => Engine.invokes.Add ((this, methodName, Time.time + time));
		public void CancelInvoke (string methodName) => Engine.invokes.RemoveAll (i => i.b == this && i.name == methodName);
		public bool IsInvoking (string methodName) => Engine.invokes.Exists (i => i.b == this && i.name == methodName);
	}

	/// <summary>
	/// Children move and turn with their parent; a rotation is the object's own.
	/// </summary>
	public class Transform : Component {

		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position {
			get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
			set => localPosition = parentTransform == null ? value : parentTransform.rotation.Inverse () * (value - parentTransform.position);
		}

		// Like the engine, a new parent keeps the child's place in the world.
		public Transform parent {
			get => parentTransform;
			set {
				Vector3 p = position;
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
				position = p;
			}
		}

		public int childCount => children.Count;
		public Transform GetChild (int index) => children [index];
		public Transform FindChild (string name) => children.Find (c => c.gameObject.name == name);

		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			Quaternion q = Quaternion.AngleAxis (angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
	}
}
