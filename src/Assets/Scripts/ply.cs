/*
 * Turns the player's death into a failed level through oyunkontrol.
 */
using UnityEngine;

public class ply : MonoBehaviour
{
		public void playerDie ()
		{
				oyunkontrol.instance.fail1 ();
		}
}
