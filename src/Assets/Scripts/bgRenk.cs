/*
 * At start, tints the SpriteRenderer with a colour picked at random from renk; the integer Range
 * excludes its upper bound, so indices 0 to Length-1 can be chosen.
 */
using UnityEngine;

public class bgRenk : MonoBehaviour
{
		public  Color[]        renk;
		private SpriteRenderer rend;

		void Start ()
		{
				rend = GetComponent<SpriteRenderer> ();
				rend.color = renk [Random.Range (0, renk.Length)];
		}
}
