/*
 * Engine stand-in: objects, game objects, components, behaviours and transforms. A game object
 * made with `new GameObject` joins the running scene; one loaded from Resources is an asset
 * that only Instantiate brings into the scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = !a, bn = !b;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && !this; }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		/// <summary>Destroys the object at the end of the frame, or t seconds of scaled time later.</summary>
		public static void Destroy(Object obj, float t = 0)
		{
			if (obj) Engine.destroyQueue.Add(new KeyValuePair<float, Object>(Time.time + t, obj));
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			// Only game objects and components can be copied here, and any other Object fails this
			// cast. Unity's Instantiate also copies assets such as materials.
			GameObject source = original is Component c ? c.gameObject : (GameObject)original;
			GameObject copy = source.CloneInto(null);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.Appear();
			if (original is Component) return copy.GetComponent(original.GetType());
			return copy;
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool isAsset;
		bool active = true;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		internal GameObject(string name, bool asset)
		{
			this.name = name;
			isAsset = asset;
			transform = new Transform();
			Attach(transform);
			if (!asset) Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (value == active) return;
			if (!value) Engine.Disappear(this);
			active = value;
			if (value) Appear();
		}

		/// <summary>Wakes and enables what has just become active, as the engine does when objects appear.</summary>
		internal void Appear()
		{
			if (!activeInHierarchy || isAsset) return;
			foreach (MonoBehaviour b in Behaviours(true).ToList())
				Engine.Wake(b);
		}

		internal IEnumerable<MonoBehaviour> Behaviours(bool children)
		{
			foreach (Component c in components)
				if (c is MonoBehaviour b) yield return b;
			if (children)
				foreach (Transform t in transform.children.ToList())
					if (t.gameObject.active)
						foreach (MonoBehaviour b in t.gameObject.Behaviours(true)) yield return b;
		}

		void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			if (c is MonoBehaviour b) Engine.Added(b);
			return c;
		}

		public T GetComponent<T>() where T : class { return GetComponent(typeof(T)) as T; }
		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T[] GetComponentsInChildren<T>() where T : class
		{
			var found = new List<T>();
			Collect(found);
			return found.ToArray();
		}
		void Collect<T>(List<T> found) where T : class
		{
			if (!activeInHierarchy) return;
			foreach (Component c in components)
				if (c is T t) found.Add(t);
			foreach (Transform child in transform.children)
				child.gameObject.Collect(found);
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			// The options are ignored, so a message that nothing receives raises no error. With
			// Unity's default RequireReceiver, such a message logs an error.
			foreach (Component c in components.ToList())
				if (c is MonoBehaviour b && b) Engine.Call(b, methodName, value, value != null);
		}

		public static GameObject Find(string name)
		{
			// The name is matched whole. Unity's GameObject.Find also follows a path of names
			// separated by '/'.
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
		public static GameObject FindWithTag(string tag)
		{
			// An undefined tag just finds nothing here; Unity throws for a tag that is not
			// defined.
			return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		/// <summary>Copies this object, its components and its children under the given parent.</summary>
		internal GameObject CloneInto(Transform parent)
		{
			var copy = new GameObject(name) { tag = tag, layer = layer, active = active };
			copy.transform.parentTransform = parent;
			if (parent != null) parent.children.Add(copy.transform);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components)
				if (!(c is Transform)) copy.Attach(c.Copy());
			foreach (Transform child in transform.children)
				child.gameObject.CloneInto(copy.transform);
			foreach (Component c in copy.components)
				if (c is MonoBehaviour b) Engine.behaviours.Add(b);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T[] GetComponentsInChildren<T>() where T : class { return gameObject.GetComponentsInChildren<T>(); }
		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }

		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Camera camera { get { return gameObject.camera; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }

		/// <summary>A field-by-field copy for Instantiate, with the engine's own state made fresh.</summary>
		internal virtual Component Copy()
		{
			// The copy is shallow: a field that points at a component or child of the original
			// still points there. Unity's Instantiate remaps such references to the clone.
			var c = (Component)MemberwiseClone();
			c.destroyed = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (value == isEnabled) return;
				isEnabled = value;
				if (this is MonoBehaviour b && b.awoken && gameObject.activeInHierarchy)
					Engine.Call(b, value ? "OnEnable" : "OnDisable", null, false);
			}
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				// Only world position and rotation are kept here, and localScale is left as it
				// was. Unity also adjusts the local scale to keep the world scale.
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 v = localPosition + localRotation * Vector3.Scale(localScale, p);
			return parentTransform == null ? v : parentTransform.TransformPoint(v);
		}
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 v = parentTransform == null ? p : parentTransform.InverseTransformPoint(p);
			return Vector3.Scale(Quaternion.Inverse(localRotation) * (v - localPosition), Inverse(localScale));
		}
		static Vector3 Inverse(Vector3 s)
		{
			return new Vector3(s.x == 0 ? 0 : 1 / s.x, s.y == 0 ? 0 : 1 / s.y, s.z == 0 ? 0 : 1 / s.z);
		}
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

		public void Rotate(Vector3 euler) { localRotation = localRotation * Quaternion.Euler(euler); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 point)
		{
			Vector3 d = point - position;
			if (d != Vector3.zero) rotation = Quaternion.LookRotation(d, Vector3.up);
		}

		/// <summary>A direct child by name, active or not.</summary>
		public Transform Find(string name) { return children.FirstOrDefault(c => c.name == name); }
		/// <summary>
		/// Neither Find nor FindChild splits a path here. Unity's Transform.Find follows names
		/// separated by '/' down the hierarchy.
		/// </summary>
		public Transform FindChild(string name) { return Find(name); }
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) { Debug.Log(message); }

		public void Invoke(string methodName, float time) { Engine.invokes.Add(new Engine.Invocation(this, methodName, Time.time + time, -1)); }
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invocation(this, methodName, Time.time + time, repeatRate));
		}
		public void CancelInvoke() { Engine.invokes.RemoveAll(i => i.owner == this); }
		public void CancelInvoke(string methodName) { Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			return StartCoroutine((IEnumerator)Engine.Invoke(this, methodName, value, value != null));
		}

		internal override Component Copy()
		{
			var b = (MonoBehaviour)base.Copy();
			b.awoken = b.started = false;
			return b;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }
}
