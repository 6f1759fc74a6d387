// Stand-in of the Unity engine (not Unity's code): 2D bodies, joints, colliders and a ray test.
// Nothing is simulated: velocities are kept but never move anything, and collisions are delivered
// by whoever drives the engine (GameObject.SendMessage("OnCollisionEnter2D", new Collision2D(...))).
using System.Linq;

namespace UnityEngine
{
	public enum RigidbodyType2D { Dynamic, Kinematic, Static }

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public RigidbodyType2D bodyType = RigidbodyType2D.Kinematic;
	}

	public class SpringJoint2D : Behaviour
	{
		public Vector2 anchor, connectedAnchor;
		public Rigidbody2D connectedBody;
	}

	// A box of the given size around its object's position.
	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2(1, 1);

		internal bool Holds(Vector2 p) =>
			System.Math.Abs(p.x - transform.position.x) <= size.x / 2 && System.Math.Abs(p.y - transform.position.y) <= size.y / 2;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Vector2 point;
		public Transform transform => collider ? collider.transform : null;
	}

	public static class Physics2D
	{
		// The collider whose box holds the origin.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => new RaycastHit2D
		{
			collider = Engine.objects.Where(go => go.activeInHierarchy).Select(go => go.GetComponent<Collider2D>())
				.LastOrDefault(c => c && c.enabled && c.Holds(origin)),
			point = origin
		};
	}

	public class Collision2D
	{
		public GameObject gameObject { get; }
		public Vector2 relativeVelocity { get; }

		public Collision2D(GameObject other, Vector2 relativeVelocity)
		{
			gameObject = other;
			this.relativeVelocity = relativeVelocity;
		}
	}
}
