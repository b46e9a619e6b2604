// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour): the hierarchy, components, activation, messages and deferred destruction,
// kept in the Engine's scene list. No rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string _name;

		public string name
		{
			get { return this is Component c && c.gameObject is not null ? c.gameObject.name : _name; }
			set { if (this is Component c && c.gameObject is not null) c.gameObject.name = value; else _name = value; }
		}

		internal bool Alive => !destroyed;

		public static bool operator ==(Object x, Object y)
		{
			bool xn = x is null || x.destroyed, yn = y is null || y.destroyed;
			if (xn || yn) return xn && yn;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) => !(x == y);
		public static implicit operator bool(Object exists) => exists != null;
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name;

		public static Object Instantiate(Object original) => Engine.Instantiate(original);
		public static void Destroy(Object obj) => Engine.Destroy(obj);
		public static void DontDestroyOnLoad(Object target)
		{
			var go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keep = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (var go in Engine.Objects.ToList())
				if (go.activeInHierarchy)
					foreach (var c in go.components)
						if (c is T t && c.Alive) return t;
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf_ = true;
		internal bool blank;       // placed by the player or made by the engine: engine components made on ask
		internal bool keep;        // DontDestroyOnLoad
		internal bool asset;       // a prefab template, outside the scene
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new RectTransform { gameObject = this });
			Engine.Register(this);
		}

		internal GameObject(string name, bool blank, bool asset)
		{
			this.name = name;
			this.blank = blank;
			this.asset = asset;
			components.Add(new RectTransform { gameObject = this });
			if (!asset) Engine.Register(this);
		}

		public Transform transform => (Transform)components[0];
		internal bool activeSelf => activeSelf_;
		internal bool activeInHierarchy => activeSelf_ && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (activeSelf_ == value) return;
			var before = Engine.ActiveBehaviours(this);
			activeSelf_ = value;
			Engine.ActivationChanged(this, before);
		}

		public static GameObject Find(string name) => Engine.FindOrMake(name);

		public T AddComponent<T>() where T : Component => (T)Engine.AddComponent(this, typeof(T));

		public T GetComponent<T>() => (T)(object)Engine.GetComponent(this, typeof(T));
		public T GetComponentInParent<T>()
		{
			for (var t = transform; t != null; t = t.parent)
				if (t.gameObject.activeInHierarchy)
				{
					var c = Engine.GetComponent(t.gameObject, typeof(T), false);
					if (c != null) return (T)(object)c;
				}
			return default;
		}

		public T[] GetComponentsInChildren<T>()
		{
			var list = new List<T>();
			void Walk(GameObject g)
			{
				if (!g.activeInHierarchy) return;
				foreach (var c in g.components) if (c is T t && c.Alive) list.Add(t);
				foreach (var ch in g.transform.children.ToList()) Walk(ch.gameObject);
			}
			Walk(this);
			return list.ToArray();
		}

		public void SendMessage(string methodName) => Engine.SendMessage(this, methodName, null, false, true);
		public void SendMessage(string methodName, object value) => Engine.SendMessage(this, methodName, value, true, true);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();
		public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
		public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		public bool enabled
		{
			get => _enabled;
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				if (this is MonoBehaviour mb && gameObject.activeInHierarchy && mb.awoken)
					Engine.Call(mb, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
		public Coroutine StartCoroutine(string methodName) => Engine.StartCoroutine(this, (IEnumerator)Engine.Call(this, methodName));
		public void StopAllCoroutines() => Engine.StopCoroutines(this);
		public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time, -1);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Invoke(this, methodName, time, repeatRate);
		public void CancelInvoke(string methodName) => Engine.CancelInvoke(this, methodName);
		public static void print(object message) => Debug.Log(message);
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class MultilineAttribute : Attribute { public MultilineAttribute(int lines) { } }
}
