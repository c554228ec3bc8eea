// Stand-in for the Unity engine: Object, GameObject, Component, Behaviour, MonoBehaviour and
// Transform, with only the members the game's scripts call. Nothing is rendered.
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
		public string name;

		// A destroyed or missing object is false and equals null, as in Unity.
		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static bool operator ==(Object a, Object b) => !a || !b ? !a && !b : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => other is Object o ? this == o : other == null && !this;
		public override int GetHashCode() => base.GetHashCode();

		public static void Destroy(Object obj)
		{
			if (obj)
				EngineHost.destroyQueue.Add(obj);
		}
		public static void DestroyObject(Object obj) => Destroy(obj);
		public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).transform.root.gameObject.keptOnLoad = true;

		public static Object[] FindSceneObjectsOfType(Type type)
		{
			var found = EngineHost.objects.Where(g => g && g.activeInHierarchy).SelectMany(g => g.components).Where(c => type.IsInstanceOfType(c) && c).ToArray();
			var array = Array.CreateInstance(type, found.Length);
			Array.Copy(found, array, found.Length);
			return (Object[])array;
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			var map = new Dictionary<Object, Object>();
			source.CopyInto(null, map);
			// References into the copied objects point at their copies, as in Unity.
			foreach (var c in map.Values.OfType<Component>())
				foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (f.GetValue(c) is Object o && map.TryGetValue(o, out var mapped))
						f.SetValue(c, mapped);
			return (T)map[original];
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			T copy = Instantiate(original);
			Transform t = (copy as GameObject ?? ((Component)(Object)copy).gameObject).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		internal bool keptOnLoad;
		public string tag = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			foreach (var type in components)
				AddComponent(type);
			EngineHost.objects.Add(this);
		}

		public bool activeSelf => activeSelfValue;
		public bool activeInHierarchy => activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public bool active { get => activeInHierarchy; set => SetActive(value); }
		/// <summary>
		/// Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
		/// scripts.
		/// </summary>
		public void SetActive(bool value) => activeSelfValue = value;

		public Component AddComponent(Type type)
		{
			// No Awake runs inside this call, unlike Unity, which calls Awake on an added script
			// at once when its object is active.
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public T GetComponent<T>() => components.Where(c => c).OfType<T>().FirstOrDefault();

		/// <summary>Calls the method of that name on each component, the value converted to its parameter's type.</summary>
		public void SendMessage(string methodName, object value)
		{
			// A component with no matching method is passed over silently here, while Unity's
			// SendMessage logs an error by default.
			foreach (var c in components.ToArray())
			{
				var m = EngineHost.FindMethod(c.GetType(), methodName, 1);
				if (m != null)
					m.Invoke(c, new[] { Convert.ChangeType(value, m.GetParameters()[0].ParameterType) });
			}
		}

		/// <summary>
		/// Only whole names match here; Unity's GameObject.Find also accepts a path such as
		/// "Parent/Child".
		/// </summary>
		public static GameObject Find(string name) => EngineHost.objects.FirstOrDefault(g => g && g.name == name && g.activeInHierarchy);
		public static GameObject FindGameObjectWithTag(string tag) => EngineHost.objects.FirstOrDefault(g => g && g.tag == tag && g.activeInHierarchy);

		/// <summary>Copies this object, its components and children; map records each original's copy.</summary>
		internal void CopyInto(Transform parent, Dictionary<Object, Object> map)
		{
			// Copies keep the original's name, while Unity's Instantiate appends "(Clone)" to the
			// top object's name.
			var copy = new GameObject(name) { tag = tag, activeSelfValue = activeSelfValue };
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.position = transform.position;
			copy.transform.eulerAngles = transform.eulerAngles;
			copy.transform.localScale = transform.localScale;
			copy.transform.parent = parent;
			foreach (var c in components.Where(c => c && !(c is Transform)))
			{
				var clone = c.Clone();
				clone.gameObject = copy;
				copy.components.Add(clone);
				map[c] = clone;
			}
			foreach (var child in transform.children.Where(t => t).ToArray())
				child.gameObject.CopyInto(copy.transform, map);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal bool awoken, started;

		internal Component Clone()
		{
			var clone = (Component)MemberwiseClone();
			clone.awoken = clone.started = false;
			return clone;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Runs the routine at once up to its first yield, then on the frame loop.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var co = new Coroutine(this, routine);
			co.Step();
			if (!co.done)
				EngineHost.coroutines.Add(co);
			return co;
		}
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		private Transform parentValue;
		private Vector3 positionValue;
		private Vector3 eulerValue;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get => parentValue;
			set
			{
				parentValue?.children.Remove(this);
				parentValue = value;
				value?.children.Add(this);
			}
		}

		public Transform root => parent == null ? this : parent.root;

		/// <summary>World position; moving a transform moves its children with it.</summary>
		public Vector3 position
		{
			get => positionValue;
			set
			{
				Vector3 delta = value - positionValue;
				positionValue = value;
				foreach (var child in children)
					child.position += delta;
			}
		}

		public Vector3 eulerAngles
		{
			get => eulerValue;
			set => eulerValue = new Vector3(Mathf.Repeat(value.x, 360f), Mathf.Repeat(value.y, 360f), Mathf.Repeat(value.z, 360f));
		}

		/// <summary>
		/// Local angles are the world angles here even under a parent, unlike Unity, where they are
		/// relative to the parent.
		/// </summary>
		public Vector3 localEulerAngles { get => eulerAngles; set => eulerAngles = value; }
		public Quaternion rotation { get => Quaternion.Euler(eulerAngles); set => eulerAngles = value.eulerAngles; }

		public void Translate(Vector3 translation) => Translate(translation, Space.Self);
		public void Translate(Vector3 translation, Space relativeTo) => position += relativeTo == Space.World ? translation : rotation * translation;

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			float flat = Mathf.Sqrt(d.x * d.x + d.z * d.z);
			eulerAngles = new Vector3(-Mathf.Atan2(d.y, flat) * Mathf.Rad2Deg, Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0f);
		}

		/// <summary>Finds a child by name, or by a path of names such as "Base/TextHighScore".</summary>
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (var part in path.Split('/'))
				if ((t = t.children.FirstOrDefault(c => c && c.gameObject.name == part)) == null)
					return null;
			return t;
		}
	}
}
