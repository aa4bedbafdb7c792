// Stand-in for Unity's GameObject: a named, tagged holder of components in the scene.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class GameObject : Object {

		public string tag = "Untagged";
		internal List<Component> components = new List<Component> ();
		internal bool asset;
		internal bool kept;
		bool active = true;

		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		public Transform transform {
			get { return (Transform)components [0]; }
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only sets the flag; unlike Unity, no OnEnable or OnDisable runs on the components.
		/// </summary>
		public void SetActive (bool value) {
			active = value;
		}

		/// <summary>
		/// Awake is not called here, unlike Unity, where AddComponent on an active object runs it
		/// at once.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return (T)(object)components.Find (c => c is T);
		}

		public Component GetComponent (Type type) {
			return components.Find (type.IsInstanceOfType);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Host.Scene ().Find (g => g.tag == tag);
		}

		public static GameObject Find (string name) {
			return Host.Scene ().Find (g => g.name == name);
		}

		// Calls the method on every MonoBehaviour of this object that has it.
		public void SendMessage (string methodName, params object[] args) {
			if (!Send (methodName, args)) {
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal bool Send (string methodName, params object[] args) {
			bool received = false;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour> ().ToList ()) {
				received |= behaviour.Call (methodName, args);
			}
			return received;
		}

		internal GameObject Clone (Dictionary<Object, Object> copies) {
			GameObject copy = (GameObject)Copy ();
			copies [this] = copy;
			copy.kept = false;
			copy.asset = false;
			copy.components = components.ConvertAll (c => {
				Component k = (Component)c.Copy ();
				copies [c] = k;
				if (k is MonoBehaviour behaviour) {
					behaviour.awoken = behaviour.started = false;
				}
				return k;
			});
			Host.objects.Add (copy);
			foreach (Transform child in transform) {
				child.gameObject.Clone (copies);
			}
			return copy;
		}
	}
}
