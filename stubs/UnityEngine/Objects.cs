/*
 * Stand-in for Unity's scene objects (UnityEngine): game objects with their components, tags and
 * transforms, behaviours with coroutines, colliders and the camera. Nothing is drawn; objects live
 * in the scene that Engine holds.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		public static void Destroy(Object obj) {
			if (obj is GameObject go)
				Engine.objects.Remove(go);
		}

		/// <summary>The clone keeps the original's name, tag and scale.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name);
			clone.tag = source.tag;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.transform.localScale = source.transform.localScale;
			return clone;
		}
	}

	public class GameObject : Object {
		public readonly List<Component> components = new List<Component>();

		public string tag = "Untagged";

		public Transform transform { get; }

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>Where the object has no T, a blank one is added.</summary>
		public T GetComponent<T>() where T : Component, new() {
			foreach (Component c in components)
				if (c is T found)
					return found;
			return AddComponent<T>();
		}

		/// <summary>Where the scene has no object of that name, a blank one is made.</summary>
		public static GameObject Find(string name) {
			foreach (GameObject o in Engine.objects)
				if (o.name == name)
					return o;
			return new GameObject(name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) =>
			Engine.objects.FindAll(o => o.tag == tag).ToArray();
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public override string name => gameObject.name;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		/// <summary>Runs the named IEnumerator method at once to its first yield, then once a step.</summary>
		public void StartCoroutine(string methodName) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			Engine.Start((IEnumerator)method.Invoke(this, null));
		}
	}

	/// <summary>
	/// The world position is the parent's position plus localPosition; rotation and scale are
	/// kept but not inherited.
	/// </summary>
	public class Transform : Component {
		public Transform parent;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position {
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public Vector3 eulerAngles => rotation.eulerAngles;

		public void Rotate(Vector3 axis, float angle) { rotation = rotation * Quaternion.AngleAxis(angle, axis); }

		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
	}

	/// <summary>A box of the given size around the object's position; a trigger calls OnTriggerEnter.</summary>
	public class Collider : Component {
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Contains(Vector3 point) {
			Vector3 d = point - transform.position;
			return System.Math.Abs(d.x) <= size.x / 2 && System.Math.Abs(d.y) <= size.y / 2 && System.Math.Abs(d.z) <= size.z / 2;
		}
	}

	/// <summary>Looks along +z from its object's position with a 60° vertical field of view.</summary>
	public class Camera : Behaviour {
		static readonly float halfHeight = (float)System.Math.Tan(System.Math.PI / 6);

		public static Camera main {
			get {
				foreach (GameObject o in Engine.objects)
					foreach (Component c in o.components)
						if (c is Camera camera)
							return camera;
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position) {
			float h = Screen.height / 2f;
			return new Ray(transform.position, new Vector3((position.x - Screen.width / 2f) / h * halfHeight, (position.y - h) / h * halfHeight, 1));
		}

		public Vector3 WorldToScreenPoint(Vector3 position) {
			Vector3 d = position - transform.position;
			float h = Screen.height / 2f;
			return new Vector3(Screen.width / 2f + d.x / d.z / halfHeight * h, h + d.y / d.z / halfHeight * h, d.z);
		}
	}
}
