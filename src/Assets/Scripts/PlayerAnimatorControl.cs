/*
 * On death, a player with pref kask 1 only calls kaskkapat; otherwise the Animator stops and the
 * root's enemy and ply scripts take over.
 */
using UnityEngine;

public class PlayerAnimatorControl : MonoBehaviour
{
		public bool Player;
		public GameObject root;

		public void AnimatorFalse ()
		{
				if (Player && PlayerPrefs.GetInt ("kask") == 1) {
						oyunkontrol.instance.kaskkapat ();
						return;
				}
				GetComponent<Animator> ().enabled = false;
				if (Player) {
						root.GetComponent<enemy> ().playerParcalanma ();
						root.GetComponent<ply> ().playerDie ();
				} else {
						root.GetComponent<enemy> ().Die ();
				}
		}
}
