// Stand-in for the Unity engine: time, input, GUI, levels, physics and the frame loop.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Time {
		public static float timeScale = 1, fixedDeltaTime = 0.02f, time;
		/// <summary>
		/// Fixed at 0.02 seconds scaled by timeScale, unlike Unity, where deltaTime is the measured
		/// length of the last frame.
		/// </summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public static class Screen {
		public static bool showCursor = true;
	}

	public static class Random {
		/// <summary>
		/// Seeded with 0, so every run gets the same sequence, unlike Unity, whose seed differs
		/// from run to run.
		/// </summary>
		static System.Random numbers = new System.Random(0);

		public static float Range(float min, float max) { return min + (float)numbers.NextDouble() * (max - min); }
	}

	// The host holds buttons and keys (by their names) and moves the mouse; Down and Up last one frame.
	public static class Input {
		public static HashSet<string> held = new HashSet<string>();
		public static float mouseX;
		static HashSet<string> before = new HashSet<string>();

		public static float GetAxis(string axis) { return axis == "Mouse X" ? mouseX : 0; }
		public static bool GetButton(string name) { return held.Contains(name); }
		public static bool GetButtonDown(string name) { return held.Contains(name) && !before.Contains(name); }
		public static bool GetButtonUp(string name) { return !held.Contains(name) && before.Contains(name); }
		public static bool GetKey(KeyCode key) { return GetButton(key.ToString()); }
		public static bool GetKeyDown(KeyCode key) { return GetButtonDown(key.ToString()); }
		internal static void Next() { before = new HashSet<string>(held); }
	}

	public static class GUI {
		public static string clicked;
		internal static List<string> drawn = new List<string>();

		public static void Box(Rect position, string text) { drawn.Add("[" + text + "]"); }

		/// <summary>
		/// Returns true only on a frame whose GUI.clicked equals the label, and ignores position,
		/// unlike Unity, which reports a mouse click inside the rectangle.
		/// </summary>
		public static bool Button(Rect position, string text) {
			drawn.Add("<" + text + ">");
			return text == clicked;
		}
	}

	public static class Debug {
		/// <summary>
		/// Prints a line instead of drawing in the Scene view as Unity does.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { Console.WriteLine("ray " + color + " from " + start + " along " + dir); }
	}

	public static class Gizmos {
		public static Color color;

		public static void DrawWireCube(Vector3 center, Vector3 size) { Console.WriteLine("wire cube " + color + " at " + center + " size " + size); }
	}

	public static class Application {
		public static List<GameObject> level = new List<GameObject>();
		public static Action<int> build;
		static int asked = -1;
		static string shown;

		public static void LoadLevel(int index) { asked = index; }

		public static void Load(int index) {
			foreach (GameObject g in level) g.gone = true;
			level.Clear();
			shown = null;
			build(index);
		}

		public static void Frame() {
			Time.time += Time.deltaTime;
			foreach (GameObject g in level.ToArray())
				foreach (Component c in g.components.ToArray())
					if (!c.started) {
						c.started = true;
						c.Call("Start", null);
					}
			Physics.Step();
			foreach (GameObject g in level.ToArray()) g.SendMessage("Update");
			GUI.drawn.Clear();
			foreach (GameObject g in level.ToArray()) g.SendMessage("OnGUI");
			string gui = string.Join(" ", GUI.drawn);
			if (gui != shown) Console.WriteLine("GUI " + gui);
			shown = gui;
			foreach (GameObject g in level.FindAll(g => g.due <= Time.time)) {
				g.gone = true;
				level.Remove(g);
			}
			Input.Next();
			if (asked >= 0) Load(asked);
			asked = -1;
		}
	}

	// Boxes around their objects' positions; bodies fall and move one Time.fixedDeltaTime a frame, and stop at colliders that have no body.
	public static class Physics {
		static HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();
		static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

		public static void IgnoreCollision(Collider a, Collider b) {
			ignored.Add((a, b));
			ignored.Add((b, a));
		}

		static float Depth(GameObject a, GameObject b, int axis) {
			return (a.collider.size[axis] + b.collider.size[axis]) / 2 - Math.Abs(a.transform.position[axis] - b.transform.position[axis]);
		}

		internal static void Step() {
			foreach (GameObject g in Application.level) {
				Rigidbody body = g.GetComponent<Rigidbody>();
				if (!body) continue;
				if (body.useGravity) body.velocity.y -= 9.81f * Time.fixedDeltaTime;
				g.transform.position += body.velocity * Time.fixedDeltaTime;
			}
			List<GameObject> solid = Application.level.FindAll(g => g.collider);
			HashSet<(GameObject, GameObject)> now = new HashSet<(GameObject, GameObject)>();
			for (int i = 0; i < solid.Count; i++)
				for (int j = i + 1; j < solid.Count; j++) {
					GameObject a = solid[i], b = solid[j];
					Rigidbody ra = a.GetComponent<Rigidbody>(), rb = b.GetComponent<Rigidbody>();
					if (!ra && !rb || ignored.Contains((a.collider, b.collider))) continue;
					if (Depth(a, b, 0) < -0.001f || Depth(a, b, 1) < -0.001f || Depth(a, b, 2) < -0.001f) continue;
					now.Add((a, b));
					bool trigger = a.collider.isTrigger || b.collider.isTrigger;
					if (!trigger && !rb) Stop(a, b);
					if (!trigger && !ra) Stop(b, a);
					if (touching.Contains((a, b))) continue;
					if (trigger) {
						a.Send("OnTriggerEnter", b.collider);
						b.Send("OnTriggerEnter", a.collider);
					} else {
						a.Send("OnCollisionEnter", new Collision { gameObject = b });
						b.Send("OnCollisionEnter", new Collision { gameObject = a });
					}
				}
			touching = now;
		}

		// Pushes the body out of the wall along the axis in which they overlap least.
		static void Stop(GameObject body, GameObject wall) {
			int k = 0;
			for (int axis = 1; axis < 3; axis++) if (Depth(body, wall, axis) < Depth(body, wall, k)) k = axis;
			body.transform.position[k] += Depth(body, wall, k) * (body.transform.position[k] < wall.transform.position[k] ? -1 : 1);
			body.GetComponent<Rigidbody>().velocity = new Vector3();
		}
	}
}
