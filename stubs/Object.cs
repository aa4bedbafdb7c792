// Stand-in for Unity's UnityEngine.Object: names, and cloning, destroying and finding the objects of the scene.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		public string name;

		public static Object Instantiate (Object original) {
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object> ();
			GameObject copy = source.Clone (copies);
			copy.name = source.name + "(Clone)";
			copy.transform.parentTransform = null;
			copy.transform.localPosition = source.transform.position;
			// References into the original's own hierarchy are pointed at their clones.
			foreach (Object o in copies.Values) {
				for (Type t = o.GetType (); t != typeof(object); t = t.BaseType) {
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (f.GetValue (o) is Object value && copies.ContainsKey (value)) {
							f.SetValue (o, copies [value]);
						}
					}
				}
			}
			foreach (Object o in copies.Values) {
				if (o is MonoBehaviour behaviour && behaviour.gameObject.activeInHierarchy) {
					behaviour.Awaken ();
				}
			}
			return copies [original];
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			Object copy = Instantiate (original);
			Transform transform = copy is GameObject g ? g.transform : ((Component)copy).transform;
			transform.position = position;
			transform.rotation = rotation;
			return copy;
		}

		internal Object Copy () {
			return (Object)MemberwiseClone ();
		}

		// Destroyed at the end of the frame.
		public static void Destroy (Object obj) {
			// This stub can only destroy a GameObject: passing a component throws
			// InvalidCastException here, unlike Unity, which removes just that component.
			Host.destroys.Add ((GameObject)obj);
		}

		public static void DontDestroyOnLoad (Object target) {
			(target as GameObject ?? ((Component)target).gameObject).kept = true;
		}

		public static Object FindObjectOfType (Type type) {
			foreach (GameObject g in Host.Scene ()) {
				Component c = g.GetComponent (type);
				if (c != null) {
					return c;
				}
			}
			return null;
		}
	}
}
