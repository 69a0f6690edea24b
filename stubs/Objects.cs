// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform, coroutines): plain, written from the game scripts' calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		/// <summary>A destroyed object counts as null and as false, as in the engine.</summary>
		public static implicit operator bool(Object o) { return !Dead(o); }
		public static bool operator ==(Object a, Object b) { return Dead(a) ? Dead(b) : !Dead(b) && ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		static bool Dead(Object o) { return o is null || o.destroyed; }

		public static Object Instantiate(Object original)
		{
			GameObject go = original as GameObject;
			// Only a GameObject can be copied here; Unity can also copy a component or an asset,
			// but this throws.
			if (go is null) throw new ArgumentException("Instantiate: only objects can be copied here");
			return go.Clone(null, go.name + "(Clone)");
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = (GameObject)Instantiate(original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj) { if (!(obj is null)) Host.destroyQueue.Add(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (!(go is null)) go.transform.root.gameObject.keep = true;
		}

		internal Object Copy() { return (Object)MemberwiseClone(); }

		public override string ToString() { return name; }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain flag: changing it runs no OnEnable or OnDisable, unlike Unity.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class Coroutine
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitingOn;
		internal float resumeAt;
		internal int steppedInFrame = -1;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal List<Coroutine> coroutines = new List<Coroutine>();

		/// <summary>Runs at once up to the first yield, then once a frame after Update.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine();
			c.stack.Push(routine);
			coroutines.Add(c);
			Step(c);
			return c;
		}

		/// <summary>Advances a coroutine when what it waits on is ready; false once it has ended.</summary>
		internal bool Step(Coroutine c)
		{
			if (c.steppedInFrame == Host.frameCount) return true;
			c.steppedInFrame = Host.frameCount;
			if (c.waitingOn is WaitForSeconds && Time.time < c.resumeAt) return true;
			if (c.waitingOn is WWW www && !www.isDone) return true;
			while (c.stack.Count > 0)
			{
				IEnumerator top = c.stack.Peek();
				if (!top.MoveNext()) { c.stack.Pop(); continue; }
				c.waitingOn = top.Current;
				if (top.Current is WaitForSeconds wait) c.resumeAt = Time.time + wait.seconds;
				else if (top.Current is IEnumerator inner) { c.stack.Push(inner); continue; }
				// A yielded Coroutine is treated as a plain value and resumes next frame, whereas
				// Unity waits until that coroutine has finished.
				return true;
			}
			coroutines.Remove(c);
			return false;
		}

		public static void print(object message) { Debug.Log(message); }

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>The method of that name on this script's class or a base class, public or not.</summary>
		internal MethodInfo Method(string methodName)
		{
			Type type = GetType();
			if (methods.TryGetValue((type, methodName), out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == methodName && m.GetParameters().Length <= 1) { found = m; break; }
			methods[(type, methodName)] = found;
			return found;
		}

		/// <summary>Calls the named method if the script has one; an IEnumerator result runs as a coroutine.</summary>
		internal void Invoke(string methodName, object argument = null)
		{
			MethodInfo m = Method(methodName);
			if (m == null) return;
			object result;
			try { result = m.Invoke(this, m.GetParameters().Length == 1 ? new[] { argument } : null); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
			if (result is IEnumerator routine) StartCoroutine(routine);
		}
	}

	public class GameObject : Object
	{
		public string tag { get; set; } = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get; private set; } = true;
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Host.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only sets the flag; unlike Unity, no OnEnable or OnDisable runs on the object's scripts.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			return Attach(c);
		}

		Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour mb) Host.Awaken(mb);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components) if (c is T t && !c.destroyed) return t;
			return default(T);
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in components)
				for (Type t = c.GetType(); t != null; t = t.BaseType)
					if (t.Name == type && !c.destroyed) return c;
			return null;
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		/// <summary>Calls the method on every script of this object, enabled or not.</summary>
		public void SendMessage(string methodName, object value)
		{
			// No error comes when no script has the method, unlike Unity, whose SendMessage by
			// default requires a receiver.
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed) mb.Invoke(methodName, value);
		}

		/// <summary>An active object by name, or by a "root/child" path.</summary>
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			foreach (GameObject go in Host.objects)
			{
				if (!go.activeInHierarchy || go.destroyed) continue;
				if (path.Length == 1) { if (go.name == name) return go; continue; }
				if (!(go.transform.parent is null) || go.name != path[0]) continue;
				Transform t = go.transform;
				for (int i = 1; i < path.Length && !(t is null); i++) t = t.Find(path[i]);
				if (!(t is null) && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// An unknown tag gives null here, unlike Unity, which throws when the tag is not
			// defined.
			foreach (GameObject go in Host.objects)
				if (go.tag == tag && go.activeInHierarchy && !go.destroyed) return go;
			return null;
		}

		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

		/// <summary>Copies this object with its children and components.</summary>
		internal GameObject Clone(Transform parent, string cloneName)
		{
			GameObject copy = new GameObject(cloneName) { tag = tag, activeSelf = activeSelf };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components)
			{
				if (c is Transform) continue;
				// MemberwiseClone copies fields shallowly, so a list or array field is shared with
				// the original, and references to the original's children are not redirected to
				// the copy's; Unity's Instantiate does both.
				Component cc = (Component)c.Copy();
				if (cc is MonoBehaviour mb) { mb.started = false; mb.coroutines = new List<Coroutine>(); }
				copy.Attach(cc);
			}
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Clone(copy.transform, child.name);
			return copy;
		}
	}

	public class Transform : Component, IEnumerable
	{
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get { return _parent; }
			set
			{
				// Only world position and rotation are kept; unlike Unity, localScale is not
				// adjusted to keep the world scale.
				Vector3 p = position;
				Quaternion r = rotation;
				_parent?.children.Remove(this);
				_parent = value;
				_parent?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Transform root { get { return _parent is null ? this : _parent.root; } }

		public Vector3 position
		{
			// The parent's scale is not applied to localPosition, unlike Unity, where a scaled
			// parent stretches its children's offsets.
			get { return _parent is null ? localPosition : _parent.position + _parent.rotation * localPosition; }
			set { localPosition = _parent is null ? value : Inverse(_parent.rotation) * (value - _parent.position); }
		}

		public Quaternion rotation
		{
			get { return _parent is null ? localRotation : _parent.rotation * localRotation; }
			set { localRotation = _parent is null ? value : Inverse(_parent.rotation) * value; }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		public Vector3 lossyScale
		{
			get { return _parent is null ? localScale : Vector3.Scale(_parent.lossyScale, localScale); }
		}

		public Transform Find(string childName)
		{
			// Matches a direct child by exact name only; Unity's Transform.Find also follows a
			// path through the hierarchy.
			foreach (Transform c in children) if (c.name == childName && !c.gameObject.destroyed) return c;
			return null;
		}

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		public void LookAt(Transform target, Vector3 worldUp) { LookAt(target.position, worldUp); }
		public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }

		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 forward = worldPosition - position;
			if (forward.magnitude > 1e-6f) rotation = Quaternion.LookRotation(forward, worldUp);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
	}
}
