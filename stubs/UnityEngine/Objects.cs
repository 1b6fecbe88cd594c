// A plain stand-in for the Unity engine: the objects, components and behaviours that the game's
// scripts use. Nothing is drawn and no animation plays.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;

		internal IEnumerable<MonoBehaviour> behaviours => components.OfType<MonoBehaviour>();

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// Adds the component and sends it Awake, as Unity does.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			(component as MonoBehaviour)?.Call("Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Calls the named method, private ones too, on each behaviour of this object.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour behaviour in behaviours.ToList())
			{
				behaviour.Call(methodName, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public GUITexture guiTexture => GetComponent<GUITexture>();

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message)
		{
			Debug.Log(message);
		}

		internal void Call(string methodName, object value = null)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
			{
				object[] arguments = method.GetParameters().Length == 0 ? null : new[] { value };
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null);
			}
		}
	}

	/// <summary>
	/// Children are kept in sibling order: a later sibling draws over an earlier one.
	/// </summary>
	public class Transform : Component
	{
		Transform parent;
		readonly List<Transform> children = new List<Transform>();

		public void SetParent(Transform parent)
		{
			this.parent?.children.Remove(this);
			this.parent = parent;
			parent?.children.Add(this);
		}

		public int GetSiblingIndex()
		{
			return parent == null ? 0 : parent.children.IndexOf(this);
		}

		public void SetSiblingIndex(int index)
		{
			if (parent != null)
			{
				parent.children.Remove(this);
				parent.children.Insert(System.Math.Clamp(index, 0, parent.children.Count), this);
			}
		}
	}

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
	}

	public class RuntimeAnimatorController : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
		}
	}

	public class Collider : Component
	{
	}

	public class GUITexture : Behaviour
	{
		public Texture texture { get; set; }
		/// <summary>
		/// The rect on screen in pixels, with the bottom-left origin of touch positions.
		/// </summary>
		public Rect pixelInset { get; set; }

		public bool HitTest(Vector3 screenPosition)
		{
			return pixelInset.Contains(screenPosition);
		}
	}
}
