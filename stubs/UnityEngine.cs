// A plain stand-in for the Unity engine, which is not rebuilt here: no rendering, only the members
// that the scripts and the start call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	public static class Mathf {
		public static float Round(float f) { return (float)Math.Round(f, MidpointRounding.ToEven); }
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Sign(float f) { return f >= 0 ? 1 : -1; }
	}

	public struct Color {
		public float a;
	}

	public static class Input {
		/// <summary>
		/// Settable here so callers can place the pointer, while Unity's is read-only.
		/// </summary>
		public static Vector3 mousePosition;
	}

	public enum EventType { MouseDown, MouseUp }

	public class Event {
		public static Event current = new Event();
		public EventType type;
		public Vector2 mousePosition;
	}

	public enum UVChannelFlags { UV0 = 1, UV1 = 2, UV2 = 4, UV3 = 8 }

	public class GameObject {
		static List<GameObject> all = new List<GameObject>();
		List<Component> components = new List<Component>();
		public string name;
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			all.Add(this);
		}

		// The newest object of that name, so each new board is the one its pieces find.
		public static GameObject Find(string name) {
			return all.FindLast(g => g.name == name);
		}

		public T AddComponent<T>() where T : Component, new() {
			// Unlike Unity, adding a component here runs none of its messages, such as Awake.
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component c in components)
				if (c is T t)
					return t;
			return null;
		}

		// Calls the named method on each component, the most derived declaration first.
		public void SendMessage(string method) {
			// A message that no component has is skipped without a word here, while Unity logs an
			// error by default.
			const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
			foreach (Component c in components)
				for (Type t = c.GetType(); t != null; t = t.BaseType) {
					MethodInfo m = t.GetMethod(method, flags, Type.EmptyTypes);
					if (m != null) {
						m.Invoke(c, null);
						break;
					}
				}
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public int GetInstanceID() { return GetHashCode(); }
	}

	public class MonoBehaviour : Component { }

	public class AudioSource : Component {
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Transform parent;
		public Vector3 position {
			// Parent offsets only add up here, while Unity also applies the parents' rotation and
			// scale.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component {
		public Color color = new Color { a = 1 };
	}
}

namespace UnityEngine.Scripting
{
	public class PreserveAttribute : Attribute { }
}
