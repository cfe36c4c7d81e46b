// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): destroyed objects compare equal to null, components are looked up by
// type, and SendMessage calls a method by name. Written from the game's calls, not from Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		static bool Alive(Object o)
		{
			return !(o is null) && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			return Alive(a) ? ReferenceEquals(a, b) : !Alive(b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return Alive(o);
		}

		public override bool Equals(object o)
		{
			return ReferenceEquals(this, o);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			// Only the name is given here, unlike Unity, which appends the type's full name in
			// parentheses.
			return name;
		}

		/// <summary>Takes effect at the end of the current frame.</summary>
		public static void Destroy(Object obj)
		{
			if (Alive(obj) && !World.pending.Contains(obj)) {
				World.pending.Add(obj);
			}
		}

		public static Object Instantiate(Object original)
		{
			// Only a GameObject can be cloned here, and a component passed in throws on this cast,
			// unlike Unity, which clones the component's object and returns the matching
			// component.
			return World.Clone((GameObject)original);
		}

		public static Object FindObjectOfType(Type type)
		{
			return World.Components().FirstOrDefault(c => type.IsInstanceOfType(c) && c.gameObject.activeInHierarchy);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		// A loaded prefab: outside the scene, never awake.
		internal readonly bool asset;
		public string tag = "Untagged";

		public bool activeSelf { get; private set; } = true;

		public Transform transform { get; private set; }

		public GameObject gameObject {
			get { return this; }
		}

		public GameObject(string name) : this(name, false)
		{
		}

		internal GameObject(string name, bool asset)
		{
			this.name = name;
			this.asset = asset;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			if (!asset) {
				World.roots.Add(this);
			}
		}

		public bool activeInHierarchy {
			get {
				if (!activeSelf || destroyed) {
					return false;
				}
				return transform.parent == null ? !asset : transform.parent.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value) {
				return;
			}
			activeSelf = value;
			// Deactivating calls nothing here, unlike Unity, which sends OnDisable to the enabled
			// behaviours that go inactive.
			if (value) {
				World.AwakeTree(this);
			}
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			// RequireComponent attributes are not read here, unlike Unity, which also adds the
			// components they name.
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (activeInHierarchy) {
				World.Awake(component);
			}
			return component;
		}

		public void SendMessage(string methodName)
		{
			World.Send(this, methodName, new object[0], true);
		}

		public void SendMessage(string methodName, object value)
		{
			World.Send(this, methodName, new[] { value }, true);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		/// <summary>Runs to the first yield at once; the rest runs in later frames.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			World.StartCoroutine(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		/// <summary>Setting it keeps the local values.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) {
					parentTransform.children.Remove(this);
				} else {
					World.roots.Remove(gameObject);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add(this);
				} else if (!gameObject.asset) {
					World.roots.Add(gameObject);
				}
			}
		}

		public Vector3 position {
			// Parents' rotation and scale are ignored here, unlike Unity, where they turn and
			// scale the local offset.
			get { return parent == null ? localPosition : parent.position + localPosition; }
		}

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public Transform FindChild(string childName)
		{
			Transform found = this;
			foreach (var part in childName.Split('/')) {
				found = found.children.FirstOrDefault(c => c.name == part);
				if (found == null) {
					return null;
				}
			}
			return found;
		}

		public void Translate(Vector3 translation)
		{
			localPosition = localPosition + translation;
		}
	}
}
