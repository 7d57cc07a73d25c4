// Stand-in for the engine's object model: Object, GameObject, Component, Behaviour and Transform.
// Objects join the current scene when made; lookups see the scene only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// False for null and for destroyed objects.
		public static implicit operator bool(Object o) { return o is not null && !o.destroyed; }

		// Takes the object out of the scene at the end of the frame (a component: off its object).
		public static void Destroy(Object obj)
		{
			if (obj is not null)
				World.destroyQueue.Add(obj);
		}

		// Keeps the object's root across scene loads; null is ignored.
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go is null)
				return;
			Transform root = go.transform;
			while (root.parent is not null)
				root = root.parent;
			root.gameObject.keep = true;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = World.Clone((GameObject)original);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			World.Wake(clone);
			return clone;
		}

		// All active objects of that type, as an array of that type.
		public static Object[] FindObjectsOfType(Type type)
		{
			IEnumerable<Object> found = type == typeof(GameObject)
				? World.objects.Where(g => g.activeInHierarchy)
				: World.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(type.IsInstanceOfType);
			Object[] all = found.ToArray();
			Array typed = Array.CreateInstance(type, all.Length);
			Array.Copy(all, typed, all.Length);
			return (Object[])typed;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, keep, inScene;
		readonly Transform ownTransform;

		public string tag { get; set; } = "Untagged";
		public Transform transform { get { return ownTransform; } }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name)
		{
			this.name = name;
			ownTransform = new Transform();
			ownTransform.gameObject = this;
			components.Add(ownTransform);
			World.Join(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }

		// The first activation runs Awake; deactivation stops the object's coroutines.
		public void SetActive(bool value)
		{
			if (active == value)
				return;
			active = value;
			if (value)
				World.Wake(this);
			else
				World.StopRoutines(this);
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		// An abstract type adds nothing and returns null, as the engine does.
		public T AddComponent<T>() where T : Component
		{
			if (typeof(T).IsAbstract)
				return null;
			T added = (T)World.Attach(this, typeof(T));
			if (!World.building)
				World.Wake(this);
			return added;
		}

		// Active objects only; "a/b" finds b under a parent named a.
		public static GameObject Find(string name) { return World.Find(name, true); }

		public static GameObject FindWithTag(string tag) { return World.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }

		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				bool was = isEnabled;
				isEnabled = value;
				if (was != value)
					Toggled(value);
			}
		}

		internal virtual void Toggled(bool now) { }
	}

	// Position is the parents' positions plus localPosition (no parent rotation or scale).
	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.identity;

		public Vector3 position
		{
			get { return parentTransform is null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform is null ? value : value - parentTransform.position; }
		}

		public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }

		public Transform parent { get { return parentTransform; } set { SetParent(value); } }

		// Keeps the world position.
		public void SetParent(Transform newParent)
		{
			Vector3 world = position;
			parentTransform?.children.Remove(this);
			parentTransform = newParent;
			newParent?.children.Add(this);
			position = world;
		}

		// A direct child, active or not; "a/b" goes down one level at a time.
		public Transform Find(string name)
		{
			Transform at = this;
			foreach (string part in name.Split('/'))
			{
				at = at.children.FirstOrDefault(c => c.name == part);
				if (at is null)
					return null;
			}
			return at;
		}

		public Transform FindChild(string name) { return Find(name); }

		public Transform GetChild(int index) { return children[index]; }

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		// The children, as a copy, so the loop may re-parent them.
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}
}
