// Stand-in for Unity's object model: Object, Component, Behaviour, MonoBehaviour, GameObject and
// Transform. Positions are world positions; a parent only carries activation to its children.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		public virtual string name { get; set; }
		internal virtual bool Gone () { return destroyed; }
		public static implicit operator bool (Object o) { return o != null && !o.Gone(); }

		/// <summary>
		/// Casts to GameObject, so destroying a component throws InvalidCastException, whereas
		/// Unity removes just that component. There is also no overload without a delay.
		/// </summary>
		public static void Destroy (Object obj, float t) { Engine.Destroy((GameObject)obj, t); }

		/// <summary>
		/// Copies only the original's own components, not its child objects, which Unity copies
		/// too. The original must be a GameObject.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var from = (GameObject)original;
			var copy = new GameObject(from.name + "(Clone)");
			copy.tag = from.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var c in from.components)
				if (!(c is Transform)) copy.components.Add(c.Copy(copy));
			Engine.Wake(copy);
			return copy;
		}
	}

	public class Component : Object {
		internal bool awake, started;
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public AudioSource audio => GetComponent<AudioSource>();
		public Animation animation => GetComponent<Animation>();
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		internal override bool Gone () { return gameObject.destroyed; }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }

		internal Component Copy (GameObject to) {
			var c = (Component)MemberwiseClone();
			c.gameObject = to;
			c.awake = c.started = false;
			return c;
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		public void StartCoroutine (IEnumerator routine) { Engine.StartCoroutine(this, routine); }
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;
		public Vector3 forward => rotation * Vector3.forward;
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.scene.Add(this);
		}

		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public AudioSource audio => GetComponent<AudioSource>();

		public static GameObject Find (string name) {
			return Engine.scene.Find(go => go.name == name && go.activeInHierarchy);
		}

		public static GameObject FindWithTag (string tag) {
			return Engine.scene.Find(go => go.tag == tag && go.activeInHierarchy);
		}

		public T AddComponent<T> () where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			Engine.Wake(this);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			foreach (var c in components)
				if (c is T t) return t;
			return null;
		}

		public void SetActive (bool value) {
			active = value;
			Engine.Wake(this);
		}

		public void SetActiveRecursively (bool state) {
			active = state;
			foreach (var child in Engine.Children(this)) child.SetActiveRecursively(state);
			Engine.Wake(this);
		}

		public void SendMessage (string methodName) { Engine.Send(this, methodName, null); }
		public void SendMessage (string methodName, object value) { Engine.Send(this, methodName, new[] { value }); }
	}
}
