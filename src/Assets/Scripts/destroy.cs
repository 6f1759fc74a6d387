/*
 * Schedules its own GameObject for destruction time seconds after Start.
 */
using UnityEngine;

public class destroy : MonoBehaviour
{
		public float time;
		void Start ()
		{
				Destroy (gameObject, time);
		}
}
