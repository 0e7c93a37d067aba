// Stand-in for the Unity engine's object model (UnityEngine.dll is not to be had here): objects,
// game objects, components and transforms, with only the members the game's scripts call. The
// frame loop that drives them is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Equals compares references only, so a destroyed object does not equal null through it;
	/// Unity's Equals treats a destroyed object as equal to null, just as == does here.
	/// </summary>
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.destroyed;
		}

		/// <summary>A destroyed object compares equal to null.</summary>
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) {
				return IsNull(a) && IsNull(b);
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }
		/// <summary>
		/// ToString gives the bare name, where Unity adds the type in parentheses, as in "Cube
		/// (UnityEngine.GameObject)".
		/// </summary>
		public override string ToString() { return name; }

		public static void Destroy(Object obj) { Engine.Destroy(obj); }
		public static void DontDestroyOnLoad(Object target) { Engine.Keep(target); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Instantiate(original, position, rotation); }
		public static Object Instantiate(Object original) { return Engine.Instantiate(original, null, null); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool isAssetRoot;
		internal bool kept;
		/// <summary>
		/// A plain field that takes any string; Unity's tag is a property that throws when it is
		/// set to a tag the project does not define.
		/// </summary>
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			Transform t = new Transform();
			t.go = this;
			components.Add(t);
			Engine.Register(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		internal bool isAsset { get { return transform.root.gameObject.isAssetRoot; } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public T GetComponent<T>()
		{
			foreach (Component c in components) {
				if (c is T && !c.destroyed) {
					return (T)(object)c;
				}
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			Engine.Added(c);
			return c;
		}

		public bool CompareTag(string otherTag) { return tag == otherTag; }

		/// <summary>An active scene object by name, or by a path "A/B" of names down the tree.</summary>
		public static GameObject Find(string path) { return Engine.Find(path); }
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }

		public Renderer renderer { get { return go.renderer; } }
		public Collider collider { get { return go.collider; } }
		public AudioSource audio { get { return go.audio; } }
		public GUIText guiText { get { return go.guiText; } }
		public Camera camera { get { return go.camera; } }

		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public bool CompareTag(string otherTag) { return go.CompareTag(otherTag); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field with no setter, unlike Unity's enabled property, whose setter runs
		/// OnEnable or OnDisable.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int resumeFrame;
		internal double resumeTime;
	}

	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 localPositionValue;
		Quaternion localRotationValue = Quaternion.identity;
		Vector3 localScaleValue = Vector3.one;

		public Vector3 localPosition { get { return localPositionValue; } set { localPositionValue = value; } }
		public Quaternion localRotation { get { return localRotationValue; } set { localRotationValue = value; } }
		public Vector3 localScale { get { return localScaleValue; } set { localScaleValue = value; } }
		public Vector3 localEulerAngles { get { return localRotationValue.eulerAngles; } set { localRotationValue = Quaternion.Euler(value); } }

		public Vector3 lossyScale
		{
			get { return parentTransform == null ? localScaleValue : Vector3.Scale(parentTransform.lossyScale, localScaleValue); }
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPositionValue : parentTransform.TransformPoint(localPositionValue); }
			set { localPositionValue = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotationValue : parentTransform.rotation * localRotationValue; }
			set { localRotationValue = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		/// <summary>The object's own x axis in the world; setting it turns the object so that x points there.</summary>
		public Vector3 right
		{
			get { return rotation * Vector3.right; }
			set { rotation = FromToRotation(Vector3.right, value); }
		}

		static Quaternion FromToRotation(Vector3 from, Vector3 to)
		{
			from = from.normalized;
			to = to.normalized;
			float dot = Vector3.Dot(from, to);
			if (dot < -0.999999f) {
				return new Quaternion(0, 0, 1, 0);
			}
			Vector3 axis = new Vector3(from.y * to.z - from.z * to.y, from.z * to.x - from.x * to.z, from.x * to.y - from.y * to.x);
			Quaternion q = new Quaternion(axis.x, axis.y, axis.z, 1 + dot);
			float m = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / m, q.y / m, q.z / m, q.w / m);
		}

		public Vector3 TransformPoint(Vector3 point) { return position + rotation * Vector3.Scale(lossyScale, point); }

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 local = Quaternion.Inverse(rotation) * (point - position);
			Vector3 s = lossyScale;
			return new Vector3(s.x == 0 ? 0 : local.x / s.x, s.y == 0 ? 0 : local.y / s.y, s.z == 0 ? 0 : local.z / s.z);
		}

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) {
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add(this);
				}
				position = p;
				rotation = r;
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		/// <summary>A descendant by a path "A/B" of child names, or null.</summary>
		public Transform Find(string path)
		{
			Transform current = this;
			foreach (string part in path.Split('/')) {
				Transform next = null;
				foreach (Transform child in current.children) {
					if (child.name == part && !child.destroyed) {
						next = child;
						break;
					}
				}
				if (next == null) {
					return null;
				}
				current = next;
			}
			return current;
		}

		public IEnumerator GetEnumerator() { return new List<Transform>(children).GetEnumerator(); }

		public void Translate(Vector3 translation, Space relativeTo)
		{
			position = position + (relativeTo == Space.World ? translation : rotation * translation);
		}

		public void Translate(Vector3 translation) { Translate(translation, Space.Self); }
		public void Translate(float x, float y, float z, Space relativeTo) { Translate(new Vector3(x, y, z), relativeTo); }
	}
}
