// Stand-in for the game engine (namespace UnityEngine), which these machines lack. Plain objects
// that hold values and components, found on an object and through its children; no rendering,
// no physics. The scene is every GameObject made, and the frame time is set by whoever plays
// the engine's part.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// In this stub only a null reference gives false; in Unity an object that has been
		/// destroyed also tests false.
		/// </summary>
		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null);
		}

		/// <summary>
		/// In this stub a copy keeps its original's name, whereas Unity appends "(Clone)" to the
		/// name.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)original.Copy();
		}

		public static T[] FindObjectsOfType<T>() where T : Component
		{
			return GameObject.scene.SelectMany(gameObject => gameObject.GetComponents<T>()).ToArray();
		}

		internal virtual Object Copy()
		{
			return (Object)Clone(this);
		}

		private static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance);

		// Like the engine's copy, the copy gets its own arrays, lists and plain data, while
		// references to other objects stay as they are.
		private static object Clone(object value)
		{
			object copy = memberwiseClone.Invoke(value, null);
			foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				field.SetValue(copy, CopyData(field.GetValue(value)));
			}
			return copy;
		}

		private static object CopyData(object value)
		{
			if (value == null || value is Object || value is string || value.GetType().IsValueType)
			{
				return value;
			}
			if (value is System.Array array)
			{
				System.Array copy = (System.Array)array.Clone();
				for (int i = 0; i < array.Length; i++)
				{
					copy.SetValue(CopyData(array.GetValue(i)), i);
				}
				return copy;
			}
			if (value is IList list)
			{
				IList copy = (IList)System.Activator.CreateInstance(value.GetType());
				foreach (object item in list)
				{
					copy.Add(CopyData(item));
				}
				return copy;
			}
			return Clone(value);
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		private readonly List<Component> components = new List<Component>();
		public Transform transform { get; private set; }

		public GameObject(string name = "")
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			return GetComponentsInChildren<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponents<T>().Concat(transform.children.SelectMany(child => child.gameObject.GetComponentsInChildren<T>())).ToArray();
		}

		internal override Object Copy()
		{
			GameObject copy = new GameObject(name);
			copy.components.Clear();
			foreach (Component component in components)
			{
				Component part = (Component)component.Copy();
				part.gameObject = copy;
				copy.components.Add(part);
			}
			copy.transform = copy.GetComponent<Transform>();
			copy.transform.children = new List<Transform>();
			foreach (Transform child in transform.children)
			{
				((GameObject)child.gameObject.Copy()).transform.SetParent(copy.transform);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return gameObject.GetComponentInChildren<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// Nothing in this stub calls Update, unlike Unity, which calls it once a frame on each enabled
	/// behaviour; Battle.Frame calls it by hand.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Vector3 position;
		internal List<Transform> children = new List<Transform>();

		/// <summary>
		/// This stub only adds the child to the new parent's list. Unity also removes it from its
		/// old parent and makes its world position follow the parent.
		/// </summary>
		public void SetParent(Transform parent)
		{
			parent.children.Add(this);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 v, float f)
		{
			return new Vector3(v.x * f, v.y * f, v.z * f);
		}

		public static Vector3 operator /(Vector3 v, float f)
		{
			return new Vector3(v.x / f, v.y / f, v.z / f);
		}

		public override string ToString()
		{
			return $"({x:0.###}, {y:0.###}, {z:0.###})";
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
		}

		public static Color black => new Color(0f, 0f, 0f);
		public static Color gray => new Color(0.5f, 0.5f, 0.5f);

		public static Color Lerp(Color a, Color b, float t)
		{
			t = System.Math.Clamp(t, 0f, 1f);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t);
		}

		public override string ToString()
		{
			return $"({r:0.###}, {g:0.###}, {b:0.###})";
		}
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Time
	{
		/// <summary>
		/// In this stub this is a settable field; in Unity, Time.deltaTime is read-only and set by
		/// the engine each frame.
		/// </summary>
		public static float deltaTime;
	}

	public class MeshRenderer : Behaviour
	{
		public Material[] materials = new Material[0];
	}

	public class Material : Object
	{
		public Color color;
	}

	public class Sprite : Object
	{
	}

	public class AnimationCurve
	{
	}
}
