// Stand-in for the Unity engine's object model and player loop: scene objects, components,
// transforms, lifecycle calls by name, destroys and level loads. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static void Destroy(Object obj)
		{
			// Only GameObjects are queued: destroying a component does nothing here, where Unity
			// removes it. The object leaves the scene with its children at the end of
			// Player.Frame.
			if (obj is GameObject) Player.destroyed.Add((GameObject)obj);
		}

		/// <summary>
		/// Unlike Unity, the copy's children are not copied, its name gets no "(Clone)" suffix, and
		/// it is active even when the source is not.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			foreach (Component c in source.components.Where(c => !(c is Transform)))
			{
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		bool activeSelf = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Player.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public bool active
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.active); }
			set { activeSelf = value; }
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name) { return Player.objects.FirstOrDefault(o => o.active && o.name == name); }

		public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

		public static GameObject[] FindGameObjectsWithTag(string tag) { return Player.objects.Where(o => o.active && o.tag == tag).ToArray(); }

		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToList()) Player.Call(c, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			// Unlike Unity, which keeps the world position when the parent changes, this keeps
			// localPosition, so the world position moves with the new parent.
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : parent.rotation.inverse * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : parent.rotation.inverse * value; }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }

		public void Rotate(Vector3 axis, float angle) { localRotation = localRotation * Quaternion.AngleAxis(angle, axis); }

		public Transform FindChild(string name) { return children.FirstOrDefault(c => c.gameObject.name == name); }
	}

	/// <summary>
	/// The engine's part: scenes registered by name, loaded, and played frame by frame.
	/// </summary>
	public static class Player
	{
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		internal static string pendingLevel;
		public static string scene;
		public static bool quitting;

		public static void Register(string name, Action build) { builders[name] = build; }

		public static void Load(string name)
		{
			objects.Clear();
			scene = name;
			builders[name]();
		}

		public static void Frame(float seconds)
		{
			// Unlike Unity, no Awake, OnEnable or FixedUpdate is called, and triggers are checked
			// after LateUpdate rather than before Update.
			Time.deltaTime = seconds * Time.timeScale;
			Each("Start", true);
			Each("Update", false);
			Each("LateUpdate", false);
			Collider.Step();
			GUI.drawn.Clear();
			Each("OnGUI", false);
			GUI.click = null;
			Input.EndFrame();
			objects.RemoveAll(o => destroyed.Any(d => Under(o.transform, d.transform)));
			destroyed.Clear();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				Load(level);
			}
		}

		static void Each(string method, bool start)
		{
			foreach (MonoBehaviour b in Live()) if (b.started != start && IsLive(b))
			{
				b.started = true;
				Call(b, method);
			}
		}

		static bool Under(Transform t, Transform root)
		{
			for (; t != null; t = t.parent) if (t == root) return true;
			return false;
		}

		static bool IsLive(MonoBehaviour b) { return b.enabled && b.gameObject.active; }

		static List<MonoBehaviour> Live() { return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(IsLive).ToList(); }

		internal static void Call(Component c, string method, object value = null)
		{
			MethodInfo m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(i => i.Name == method);
			if (m != null) m.Invoke(c, m.GetParameters().Length == 1 ? new[] { value } : null);
		}
	}
}
