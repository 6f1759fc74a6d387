/*
 * Reacts when an object tagged Top strikes a part of a character whose root has
 * PlayerAnimatorControl. A player hit, unless oyunkontrol is in its araver state, either spends a
 * one-time countdown chance or ends in AnimatorFalse. On an enemy, a helmet absorbs the hit and is
 * removed along with the projectile. Otherwise AnimatorFalse runs, after a headshot is counted
 * when this part is the head and the enemy is alive.
 */
using UnityEngine;

public class canondetect : MonoBehaviour
{
		public GameObject root;
		public bool kafa;
		void Start ()
		{	
		}

		void OnCollisionEnter2D (Collision2D coll)
		{
				if (coll.gameObject.tag == "Top") {
						if (root.GetComponent<PlayerAnimatorControl> ().Player) {
								if (!(oyunkontrol.instance.araver)) {
										if (PlayerPrefs.GetInt ("kask") == 0) {
												// The chance needs kask 0, firsat still 0 and
												// non-level mode; setting firsat to 1 spends it, so
												// the next such hit goes to AnimatorFalse.
												if (PlayerPrefs.GetInt ("firsat") == 0 &&PlayerPrefs.GetInt ("Levelmi") == 0) {
														PlayerPrefs.SetInt ("firsat", 1);
														oyunkontrol.instance.FinaliciGeriSayim ();
												} else {
														root.GetComponent<PlayerAnimatorControl> ().AnimatorFalse ();
												}
										} else {
												root.GetComponent<PlayerAnimatorControl> ().AnimatorFalse ();
										}
								}
						} else {
								// Any hit on a part other than the head resets the headShotKac
								// counter to zero.
								if(!kafa)
								oyunkontrol.instance.headShotKac=0;
								if(root.GetComponent<PlayerAnimatorControl>().root.GetComponent<enemy>().DusmanKask){
								root.GetComponent<PlayerAnimatorControl> ().root.GetComponent<enemy> ().DusmanKask=false;
									root.GetComponent<PlayerAnimatorControl> ().root.GetComponent<enemy> ().kask.SetActive(false);
									Destroy(coll.gameObject);
								}else{
								if(kafa && root.GetComponent<PlayerAnimatorControl> ().root.GetComponent<enemy> ().canli){
								oyunkontrol.instance.HeadShot();
								}
								root.GetComponent<PlayerAnimatorControl> ().AnimatorFalse ();
								}
						}
				}
		}
}
