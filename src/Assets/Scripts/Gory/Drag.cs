/*
 * Lets the player drag physics bodies with the mouse or one finger through the spring joint on the
 * dragger object. The script must sit on a Camera, because it converts screen positions with that
 * component. While input is held, each frame moves the joint's object to the pointer. The first
 * frame the pointer is over a collider, that collider's Rigidbody2D is attached at the touched
 * point; releasing input detaches it.
 */
using UnityEngine;

public class Drag : MonoBehaviour
{
		public  GameObject dragger;
		public  bool       forTouchScreen;
		private SpringJoint2D springJoint;
		private bool dragging;

		void Start ()
		{
				springJoint = dragger.GetComponent<SpringJoint2D> ();
		}

		void Update ()
		{
				bool inputAvailable = forTouchScreen ? Input.touchCount > 0 : Input.GetMouseButton (0);
				if (inputAvailable) {	
						Vector3 touchPoint;
						if (forTouchScreen) {
								touchPoint = GetComponent<Camera> ().ScreenToWorldPoint (Input.GetTouch (0).position);
						} else {
								touchPoint = GetComponent<Camera> ().ScreenToWorldPoint (Input.mousePosition);
						}
						springJoint.transform.position = touchPoint;
						
						// A zero direction turns the raycast into a point test that reports the
						// collider under the pointer, if there is one.
						RaycastHit2D hit = Physics2D.Raycast (touchPoint, Vector2.zero);
						// The dragging flag keeps the first grabbed body attached until release,
						// even if the pointer passes over other colliders.
						if (hit.collider && !dragging) {
								// Both anchors map the same hit point into each object's local
								// space, so the spring pulls on the exact spot that was touched.
								springJoint.anchor = springJoint.transform.InverseTransformPoint (hit.point);
								springJoint.connectedAnchor = hit.transform.InverseTransformPoint (hit.point);
								springJoint.connectedBody = hit.collider.GetComponent<Rigidbody2D> ();
								dragging = true;
						}
				} else {
						if (springJoint){
								springJoint.connectedBody = null;
						}		
						dragging = false;
				}
		}
}
