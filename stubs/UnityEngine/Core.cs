// A plain stand-in for the game engine, written for this project: objects, components and messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
		internal bool destroyed;

		public static implicit operator bool(Object o) => o is not null && !o.destroyed;

		/// <summary>Clones a GameObject with its children and its components' field values.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be cloned here, and a component throws on this cast; Unity
			// instead clones the component's whole GameObject and returns the copied component.
			var source = (GameObject)original;
			var map = new Dictionary<object, object>();
			var copy = source.Clone(null, map);
			foreach (var pair in map)
				if (pair.Key is Component from)
					from.CopyFieldsTo((Component)pair.Value, map);
			copy.name = source.name + "(Clone)";
			// The clone is always made active, whereas Unity keeps the original's active state.
			copy.active = true;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj) => Destroy(obj, 0);

		public static void Destroy(Object obj, float t)
		{
			if (obj) Engine.DestroyLater(obj, t);
		}

		internal virtual void Kill() => destroyed = true;
		public override string ToString() => name;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag { get; set; } = "Untagged";

		public GameObject(string name) : this(name, true) { }

		GameObject(string name, bool withTransform)
		{
			this.name = name;
			if (withTransform) components.Add(new Transform { go = this });
			Engine.objects.Add(this);
		}

		/// <summary>Its own flag; the object is live only while its parents are too.</summary>
		public bool active { get; set; } = true;
		internal bool Live => active && !destroyed && (transform.parent == null || transform.parent.gameObject.Live);

		public Transform transform => (Transform)components[0];
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public GUIText guiText => GetComponent<GUIText>();
		public Renderer renderer => GetComponent<Renderer>();
		public Animation animation => GetComponent<Animation>();
		public Camera camera => GetComponent<Camera>();

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { go = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => (T)components.FirstOrDefault(c => c is T && !c.destroyed);

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.Live && o.name == name);

		public void SendMessage(string methodName) => Send(methodName, false, null);
		public void SendMessage(string methodName, object value) => Send(methodName, true, value);

		/// <summary>Calls the method of that name on every component, public or not, with the argument as given.</summary>
		internal bool Send(string methodName, bool withArg, object value, bool required = true)
		{
			bool received = false;
			foreach (var c in components.ToArray())
			{
				// Methods are looked up on every component, Transform included, whereas Unity's
				// SendMessage calls only MonoBehaviour scripts.
				var m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length <= 1);
				if (m == null) continue;
				received = true;
				var ps = m.GetParameters();
				object[] args = ps.Length == 0 ? new object[0] : new[] { value };
				if (ps.Length == 1 && (!withArg || (value == null ? ps[0].ParameterType.IsValueType : !ps[0].ParameterType.IsInstanceOfType(value))))
				{
					Debug.LogError($"{name}: {c.GetType().Name}.{methodName} can't take {(withArg ? value?.GetType().Name ?? "null" : "no argument")}");
					continue;
				}
				Engine.Call(c, m, args);
			}
			if (!received && required) Debug.LogError($"SendMessage {methodName} has no receiver on {name}");
			return received;
		}

		internal GameObject Clone(Transform parent, Dictionary<object, object> map)
		{
			var copy = new GameObject(name, false) { active = active, tag = tag };
			map[this] = copy;
			foreach (var c in components)
			{
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.go = copy;
				copy.components.Add(n);
				map[c] = n;
			}
			var t = copy.transform;
			t.localPosition = transform.localPosition;
			t.localRotation = transform.localRotation;
			if (parent != null) t.SetParent(parent);
			foreach (var child in transform.children) child.gameObject.Clone(t, map);
			return copy;
		}

		internal override void Kill()
		{
			base.Kill();
			foreach (var c in components) c.destroyed = true;
			foreach (var child in transform.children.ToArray()) child.gameObject.Kill();
			transform.parent?.children.Remove(transform);
			Engine.objects.Remove(this);
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public GUITexture guiTexture => go.GetComponent<GUITexture>();
		public GUIText guiText => go.GetComponent<GUIText>();
		public Rigidbody rigidbody => go.GetComponent<Rigidbody>();
		public Renderer renderer => go.GetComponent<Renderer>();
		public AudioSource audio => go.GetComponent<AudioSource>();
		public Camera camera => go.GetComponent<Camera>();
		/// <summary>
		/// The name is read-only here, whereas Unity lets a component's name be set, which renames
		/// its GameObject.
		/// </summary>
		public new string name => go.name;
		public bool active { get => go.active; set => go.active = value; }
		public T GetComponent<T>() where T : Component => go.GetComponent<T>();
		public void SendMessage(string methodName, object value) => go.SendMessage(methodName, value);

		internal override void Kill()
		{
			base.Kill();
			go.components.Remove(this);
		}

		static readonly HashSet<Type> EngineBases = new HashSet<Type> { typeof(Object), typeof(Component), typeof(MonoBehaviour), typeof(Transform) };

		/// <summary>Copies field values, pointing references into the cloned hierarchy at their clones.</summary>
		internal void CopyFieldsTo(Component to, Dictionary<object, object> map)
		{
			// Every field is copied, private or not, whereas Unity copies only serialized fields.
			for (var t = GetType(); t != typeof(Object); t = t.BaseType)
				if (!EngineBases.Contains(t))
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					var v = f.GetValue(this);
					f.SetValue(to, v != null && map.TryGetValue(v, out var mapped) ? mapped : v);
				}
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// enabled is a plain field, so changing it runs no OnEnable or OnDisable, unlike Unity's
		/// enabled property.
		/// </summary>
		public bool enabled = true;
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal float resumeAt;
		internal bool nextFrame;
		internal int frame;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { routine = routine, owner = this };
			Engine.Resume(c);
			return c;
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Engine.invokes.Add(new Engine.Invoke { owner = this, method = methodName, at = Engine.gameTime + time, rate = repeatRate });

		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component
	{
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		internal Transform parent;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 eulerAngles
		{
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value.x, value.y, value.z);
		}

		/// <summary>Turns the object by these angles about its own axes.</summary>
		public void Rotate(Vector3 eulerAngles) => localRotation = localRotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);

		public void SetParent(Transform p)
		{
			var world = position;
			var rot = rotation;
			parent?.children.Remove(this);
			parent = p;
			p?.children.Add(this);
			position = world;
			rotation = rot;
		}

		public Transform FindChild(string name) => children.FirstOrDefault(c => c.gameObject.name == name);
	}
}
