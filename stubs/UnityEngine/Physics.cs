// A plain stand-in for the Unity engine, not the engine: bodies, colliders and the two queries the scripts make.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
	}

	/// <summary>What a host hands to OnCollisionEnter/Stay/Exit: the other object.</summary>
	public class Collision
	{
		public Collision(GameObject other) => gameObject = other;

		public GameObject gameObject { get; }
		public Transform transform => gameObject.transform;
	}

	public static class Physics
	{
		/// <summary>Colliders on active objects whose layer is in the mask and whose position lies within the radius.</summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask) =>
			Player.objects.Where(o => o.activeSelf && (layerMask & (1 << o.layer)) != 0)
				.SelectMany(o => o.components.OfType<Collider>())
				.Where(c => Distance(c.transform.position, position) <= radius).ToArray();

		static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

		/// <summary>There is no scene geometry to cast into, so nothing is hit.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			return false;
		}
	}
}
