/*
 * Tells oyunkontrol when a live stickman with an enemy script lands on this ground.
 */
using UnityEngine;

public class parasutzemin : MonoBehaviour
{
		void OnCollisionEnter2D (Collision2D coll)
		{
				enemy parasutcu = coll.gameObject.GetComponent<enemy> ();
				if (parasutcu && parasutcu.canli) {
						oyunkontrol.instance.parasutluYereDegdi ();
				}
		}
}
