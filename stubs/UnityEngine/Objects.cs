// Stand-in for the Unity engine: the objects of a level and their components.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool gone;

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.gone; }

		public static void Destroy(GameObject obj, float t = 0) {
			if (!ReferenceEquals(obj, null)) obj.due = Math.Min(obj.due, Time.time + t);
		}

		/// <summary>
		/// Copies only the object's own components, each shallowly, and no child objects, unlike
		/// Unity, which clones the whole hierarchy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			Component part = original as Component;
			GameObject from = part ? part.gameObject : (GameObject)original;
			GameObject copy = new GameObject(from.name);
			copy.tag = from.tag;
			copy.components = from.components.ConvertAll(c => c.CloneTo(copy));
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return part ? copy.components.Find(c => c.GetType() == part.GetType()) : copy;
		}
	}

	public class GameObject : Object {
		public string name, tag = "Untagged";
		internal float due = float.MaxValue;
		internal List<Component> components = new List<Component>();

		public GameObject(string name, bool prefab = false) {
			this.name = name;
			AddComponent<Transform>();
			if (!prefab) Application.level.Add(this);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() where T : Component { return (T)components.Find(c => c is T); }

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public void SendMessage(string name) { Send(name, null); }

		internal void Send(string name, object arg) {
			foreach (Component c in components.ToArray()) c.Call(name, arg);
		}

		public static GameObject FindWithTag(string tag) { return Application.level.Find(g => g.tag == tag); }

		public static GameObject[] FindGameObjectsWithTag(string tag) { return Application.level.FindAll(g => g.tag == tag).ToArray(); }
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }
		public Collider collider { get { return gameObject.collider; } }
		public Renderer renderer { get { return gameObject.renderer; } }

		internal void Call(string name, object arg) {
			MethodInfo m = GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(this, m.GetParameters().Length > 0 ? new[] { arg } : null);
		}

		internal Component CloneTo(GameObject owner) {
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			c.started = false;
			return c;
		}
	}

	public class MonoBehaviour : Component {
		public static void print(object message) { Console.WriteLine(message); }
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent;

		public Vector3 up { get { return TransformDirection(new Vector3(0, 1, 0)); } }

		/// <summary>
		/// Ignores x and y, unlike Unity, which rotates about all three axes.
		/// </summary>
		public void Rotate(float x, float y, float z) { rotation.z += z; }

		public Vector3 TransformDirection(Vector3 v) {
			double a = rotation.z * Math.PI / 180;
			return new Vector3((float)(v.x * Math.Cos(a) - v.y * Math.Sin(a)), (float)(v.x * Math.Sin(a) + v.y * Math.Cos(a)), v.z);
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool useGravity = true;
	}

	public class Collider : Component {
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;
	}

	public class Collision {
		public GameObject gameObject;
	}

	public class Renderer : Component {
		public Material material;
	}

	public struct Material {
		public Color color;
	}
}
