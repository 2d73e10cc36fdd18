// Stand-in for Unity's GameObject, Component, MonoBehaviour and Transform: only the members that the
// scripts, the example and the tests call. Positions are plain: a world position is the parents'
// positions added, with no parent rotation or scale, and rotation is the local one.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal Type Required;

		public RequireComponent(Type requiredComponent)
		{
			Required = requiredComponent;
		}
	}

	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		private List<Component> _components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent(typeof(Transform));
		}

		public Transform transform
		{
			get { return (Transform)_components[0]; }
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		private Component AddComponent(Type type)
		{
			// As Unity does, what a [RequireComponent] names is added first when it is missing.
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (!_components.Any(c => r.Required.IsInstanceOfType(c))) AddComponent(r.Required);
			}
			Component component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			_components.Add(component);
			if (component is MonoBehaviour) Engine.Add((MonoBehaviour)component);
			return component;
		}

		public T GetComponent<T>()
		{
			return _components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName)
		{
			foreach (Component c in _components.ToArray()) Engine.Call(c, methodName);
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in _components.ToArray()) Engine.Call(c, methodName, value);
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(this, methodName, Time.time + time);
		}
	}

	public class Transform : Component
	{
		private Transform _parent;
		private List<Transform> _children = new List<Transform>();

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return _parent; }
			set
			{
				// Like Unity, the world position stays where it was.
				Vector3 world = position;
				if (_parent != null) _parent._children.Remove(this);
				_parent = value;
				if (_parent != null) _parent._children.Add(this);
				position = world;
			}
		}

		public int childCount
		{
			get { return _children.Count; }
		}

		public Transform GetChild(int index)
		{
			return _children[index];
		}

		public Transform FindChild(string name)
		{
			return _children.FirstOrDefault(c => c.gameObject.name == name);
		}

		public Vector3 position
		{
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}

		public Quaternion rotation
		{
			get { return localRotation; }
			set { localRotation = value; }
		}
	}
}
