// Stand-in for the Unity engine's objects (Unity is not rebuilt): game objects, components and
// transforms, with only the members that the game, its start and its tests call.
using System.Collections;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static Object Instantiate(Object original) => Engine.Clone((GameObject)original);

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Engine.Clone((GameObject)original, false);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Awaken(copy);
			return copy;
		}

		/// <summary>The object goes, with its children, at the end of the frame.</summary>
		public static void Destroy(Object obj) => Destroy(obj, 0);

		public static void Destroy(Object obj, float t) => Engine.mDestroys.Add((obj, Time.time + t));
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		internal List<Component> mComponents = new List<Component>();
		internal bool mbActive = true;
		/// <summary>False for a prefab, which the scene holds without running it.</summary>
		internal bool mbInScene = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.mObjects.Add(this);
		}

		private GameObject() { }

		/// <summary>An active object of the running scene by name.</summary>
		public static GameObject Find(string name) => Engine.mObjects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		public bool activeSelf => mbActive;
		public bool activeInHierarchy => mbActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public Renderer renderer => GetComponent<Renderer>();

		public void SetActive(bool value)
		{
			mbActive = value;
			Engine.Awaken(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			mComponents.Add(component);
			if (transform != null)
				Engine.Awaken(this);
			return component;
		}

		/// <summary>The first component of type T or of a class derived from it.</summary>
		public T GetComponent<T>() where T : Component => mComponents.OfType<T>().FirstOrDefault();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Renderer renderer => GetComponent<Renderer>();
		public AudioSource audio => GetComponent<AudioSource>();

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal bool mbAwoken, mbStarted;

		/// <summary>Calls the method by name after the delay, even if the object was deactivated meanwhile.</summary>
		public void Invoke(string methodName, float time) => Engine.mInvokes.Add((this, methodName, Time.time + time));
	}

	/// <summary>Parents are neither rotated nor scaled here: a child's position is its parent's plus its own.</summary>
	public class Transform : Component, IEnumerable
	{
		private Transform mParent;
		internal List<Transform> mChildren = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 localEulerAngles;

		public Transform parent
		{
			get => mParent;
			set
			{
				mParent?.mChildren.Remove(this);
				mParent = value;
				value?.mChildren.Add(this);
			}
		}

		public Vector3 position
		{
			get => mParent == null ? localPosition : mParent.position + localPosition;
			set => localPosition = mParent == null ? value : value - mParent.position;
		}

		public Vector3 eulerAngles { get => localEulerAngles; set => localEulerAngles = value; }
		public Quaternion rotation { get => Quaternion.Euler(eulerAngles); set => eulerAngles = value.eulerAngles; }

		public void Translate(Vector3 translation, Space relativeTo) => position += translation;
		public void Rotate(Vector3 eulers, Space relativeTo) => eulerAngles += eulers;

		public IEnumerator GetEnumerator() => mChildren.ToList().GetEnumerator();
	}
}
