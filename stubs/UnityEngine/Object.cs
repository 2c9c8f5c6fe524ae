// A plain stand-in for the Unity engine, not the engine: objects, components and the live object set.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		internal virtual bool alive => !destroyed;

		static object Live(Object o) => (object)o != null && o.alive ? o : null;

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) => Live(a) == Live(b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => base.Equals(other);
		public override int GetHashCode() => base.GetHashCode();

		public static void Destroy(Object obj)
		{
			if ((object)obj == null) return;
			// Destroy takes effect at once here, while Unity destroys at the end of the current
			// frame.
			obj.destroyed = true;
			if (obj is GameObject go) Player.objects.Remove(go);
			else if (obj is Component c) c.gameObject.components.Remove(c);
		}

		/// <summary>
		/// The rotation is ignored here, unlike Unity, which gives the copy that rotation.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name + "(Clone)") { tag = original.tag, layer = original.layer };
			copy.SetActive(original.activeSelf);
			copy.components.Clear();
			foreach (var c in original.components)
			{
				var k = c.Copy();
				k.gameObject = copy;
				copy.components.Add(k);
			}
			copy.transform.position = position;
			return copy;
		}

		public static void DontDestroyOnLoad(GameObject target) => target.kept = true;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; private set; } = true;
		public Transform transform => GetComponent<Transform>();
		public GameObject gameObject => this;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Player.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public void SetActive(bool value) => activeSelf = value;

		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

		/// <summary>
		/// A tag that is not defined gives an empty array here, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) =>
			Player.objects.Where(o => o.activeSelf && o.tag == tag).ToArray();

		/// <summary>Calls methodName, whatever its access, on every MonoBehaviour of the object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			// A method no script has is passed over silently here; Unity's SendMessage by default
			// logs an error.
			foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.Call(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		internal override bool alive => !destroyed && gameObject.alive;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal virtual Component Copy() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal override Component Copy()
		{
			var copy = (MonoBehaviour)base.Copy();
			copy.started = false;
			return copy;
		}

		internal void Call(string method, object value = null)
		{
			var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
		}
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Vector3 eulerAngles { get; set; }

		public void Translate(Vector3 translation) => position += translation;

		public void Rotate(float xAngle, float yAngle, float zAngle) => eulerAngles += new Vector3(xAngle, yAngle, zAngle);
	}
}
