/*
 * Reloads the current scene when this object's collider is clicked, or on any frame with three or
 * more touches on screen.
 */
using UnityEngine;

public class Restart : MonoBehaviour
{
		void OnMouseDown ()
		{
				Application.LoadLevel (Application.loadedLevel);
		}
		void Update(){
			if(Input.touchCount>2){
			Application.LoadLevel (Application.loadedLevel);
			}
		}
}
