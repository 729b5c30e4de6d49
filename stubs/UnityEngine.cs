// A plain stand-in for the Unity engine, not an engine: only the members that the project calls,
// so that its scripts build and run outside Unity. Engine.PlayFrame does the engine's part of a frame.
using System.Collections.Generic;
using System.Reflection;

#pragma warning disable 660, 661

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		/// <summary>
		/// The comparison is exact here, while Unity's Vector3 == treats vectors within a tiny
		/// distance as equal.
		/// </summary>
		public static bool operator == (Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b) {
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector3 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public static class Input {
		public static Vector3 mousePosition { get; internal set; }
		internal static bool held, down, up;						// the left button this frame

		/// <summary>
		/// Only button 0 ever reads as pressed in this stub; Unity reports the right and middle
		/// buttons too.
		/// </summary>
		public static bool GetMouseButton (int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown (int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && up; }
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class MonoBehaviour : Component {
		internal bool awake;

		internal void Call (string name) {							// the engine reaches private messages by reflection
			MethodInfo method = GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke(this, null);
			}
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 position { get { return localPosition; } set { localPosition = value; } }	// nothing has a parent
	}

	public class GUITexture : Component {
		public Color color;
		public Rect pixelInset;

		/// <summary>
		/// Tests pixelInset alone, while Unity's GUITexture also offsets the inset by its
		/// transform's position on screen.
		/// </summary>
		public bool HitTest (Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
	}

	public class GameObject {
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string tag;
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject () {
			transform = AddComponent<Transform>();
			activeSelf = true;
			all.Add(this);
		}

		public void SetActive (bool value) {
			activeSelf = value;
			if (value) {
				foreach (Component component in components.ToArray()) {
					Awake(component);
				}
			}
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (activeSelf) {
				Awake(component);
			}
			return component;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component component in components) {
				if (component is T) {
					return (T)component;
				}
			}
			return null;
		}

		/// <summary>
		/// A tag that was never defined gives null here, where Unity throws.
		/// </summary>
		public static GameObject FindWithTag (string tag) {
			foreach (GameObject obj in all) {
				if (obj.activeSelf && obj.tag == tag) {
					return obj;
				}
			}
			return null;
		}

		static void Awake (Component component) {					// Awake runs once, when the object is first active
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null && !behaviour.awake) {
				behaviour.awake = true;
				behaviour.Call("Awake");
			}
		}
	}

	public static class Engine {									// the stand-in's own: the engine's part of a scene and a frame
		public static void NewScene () {
			GameObject.all.Clear();
			Input.held = false;
		}

		public static void PlayFrame (Vector3 pointer, bool held, float deltaTime) {
			Input.mousePosition = pointer;
			Input.down = held && !Input.held;
			Input.up = !held && Input.held;
			Input.held = held;
			Time.deltaTime = deltaTime;
			foreach (GameObject obj in GameObject.all.ToArray()) {
				foreach (Component component in obj.components.ToArray()) {
					if (obj.activeSelf && component is MonoBehaviour) {
						((MonoBehaviour)component).Call("Update");
					}
				}
			}
		}
	}
}
