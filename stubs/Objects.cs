// Stands in for the Unity engine: game objects and their components.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public int layer;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		// The stand-in has no parenting: an object is in the hierarchy's active part when it is active itself.
		public bool activeInHierarchy { get { return active; } }

		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

		// As in Unity, an inactive object gets no messages.
		public void SendMessage(string methodName, object value = null)
		{
			if (!active) return;
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToList()) behaviour.Call(methodName, value);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Vector3 eulerAngles { get; private set; }

		// The stand-in has no parenting, so local and world positions are the same.
		public Vector3 localPosition { get { return position; } set { position = value; } }

		public void Rotate(float x, float y, float z)
		{
			eulerAngles = new Vector3(Wrap(eulerAngles.x + x), Wrap(eulerAngles.y + y), Wrap(eulerAngles.z + z));
		}

		static float Wrap(float angle) { return ((angle % 360f) + 360f) % 360f; }
	}

	public class SpriteRenderer : Component
	{
		public Color color { get; set; } = new Color(1f, 1f, 1f);
	}

	public class Camera : Component
	{
		public float orthographicSize { get; set; } = 5f;
	}

	public class Collider2D : Component { }

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(routine); }

		// A message is found by name, public or not; one that returns IEnumerator runs as a coroutine.
		internal void Call(string message, object value = null)
		{
			var method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return;
			object result;
			try { result = method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value }); }
			catch (TargetInvocationException e) { throw e.InnerException; }
			if (result is IEnumerator routine) StartCoroutine(routine);
		}
	}
}
