// Stand-in for Unity's Component: a part of a GameObject, with Unity 4's shortcut properties.
using System;

namespace UnityEngine {

	public class Component : Object {

		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		public Component GetComponent (Type type) {
			return gameObject.GetComponent (type);
		}

		public Renderer renderer {
			get { return GetComponent<Renderer> (); }
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource> (); }
		}

		public Rigidbody rigidbody {
			get { return GetComponent<Rigidbody> (); }
		}
	}
}
