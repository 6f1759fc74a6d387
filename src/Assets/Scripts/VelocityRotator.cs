/*
 * Each frame turns the object about Z so its local x axis points along its Rigidbody2D velocity;
 * for example, velocity (0, 2) gives Atan2(2, 0) = 90 degrees.
 */
using UnityEngine;

public class VelocityRotator : MonoBehaviour
{
		private Rigidbody2D rigid;
		void Start ()
		{
				rigid = GetComponent<Rigidbody2D> ();
		}
		void Update ()
		{
				Vector2 velocity = rigid.velocity;
				float angle = Mathf.Atan2 (velocity.y, velocity.x) * Mathf.Rad2Deg;
				transform.rotation = Quaternion.AngleAxis (angle, Vector3.forward);
		}
}
