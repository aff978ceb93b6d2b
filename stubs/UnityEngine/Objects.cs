// Stand-in for the Unity engine's scene objects: Object, GameObject, Component, Transform,
// MonoBehaviour, AudioSource, Collision and WaitForSeconds, with only the members the game's
// scripts, the host and the tests call. Engine.cs beside this file runs their frames.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name
		{
			get => objectName;
			set => objectName = value;
		}

		/// <summary>
		/// A copy of the original in the scene, named original.name + "(Clone)", with its tag and
		/// copies of its scripts.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in original.components.Where(c => c is not Transform))
				copy.components.Add(c.CopyTo(copy));
			return copy;
		}

		public static void Destroy(Object obj, float t = 0)
		{
			Engine.Destroy(obj, t);
		}

		/// <summary>
		/// False for null and for destroyed objects, as in <c>if (target)</c>.
		/// </summary>
		public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		bool active = true;

		/// <summary>
		/// The new object stands in the open scene.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			active = value;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;

		public override string name
		{
			get => gameObject.name;
			set => gameObject.name = value;
		}

		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal Component CopyTo(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			c.started = false;
			return c;
		}
	}

	/// <summary>
	/// Position and rotation are kept relative to the parent; there is no scale.
	/// </summary>
	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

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
			set => rotation = Quaternion.Euler(value);
		}

		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 up => rotation * Vector3.up;

		/// <summary>
		/// Moves along this transform's own axes.
		/// </summary>
		public void Translate(Vector3 translation)
		{
			position += rotation * translation;
		}

		public void Translate(float x, float y, float z)
		{
			Translate(new Vector3(x, y, z));
		}

		public Vector3 TransformPoint(float x, float y, float z) => position + rotation * new Vector3(x, y, z);

		public void LookAt(Transform target)
		{
			LookAt(target, Vector3.up);
		}

		public void LookAt(Transform target, Vector3 worldUp)
		{
			rotation = Quaternion.LookRotation(target.position - position, worldUp);
		}

		public bool IsChildOf(Transform other) => this == other || parent != null && parent.IsChildOf(other);
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(this, routine);
		}
	}

	/// <summary>
	/// Plays from the start, as a source set to play on awake does.
	/// </summary>
	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; } = true;

		public void Play()
		{
			isPlaying = true;
		}

		public void Pause()
		{
			isPlaying = false;
		}
	}

	public class Collision
	{
		public Transform transform;

		public Collision(GameObject other)
		{
			transform = other.transform;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
