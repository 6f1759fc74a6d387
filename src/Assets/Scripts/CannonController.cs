/*
 * Fires bullet prefabs from the enemy script's canon at hiz speed. The player fires on mouse
 * release while oyunkontrol allows it; others fire at the player every atis seconds through a
 * self-repeating Invoke, and live archers also walk toward YurumeTarget.
 */
using UnityEngine;

public class CannonController : MonoBehaviour
{
		public bool playermi;
		public Vector3 YurumeTarget;
		public GameObject[] mermi;
		public float hiz = 10;
		public float atis = 3;
		public float yurumeHizi = 2;
		private enemy adam;

		void Start ()
		{
				adam = GetComponent<enemy> ();
				if (!playermi) {
						Invoke ("DusmanAtis", atis);
				}
		}

		void Update ()
		{
				if (playermi) {
						if (Input.GetMouseButtonUp (0) && oyunkontrol.instance.oyunaktif && (oyunkontrol.instance.oyunhazir || oyunkontrol.instance.savasaBasla) && !oyunkontrol.instance.mermiBitti && !oyunkontrol.instance.araver) {
								At (mermi [PlayerPrefs.GetInt ("AktifBicak2")], Camera.main.ScreenToWorldPoint (Input.mousePosition));
								oyunkontrol.instance.genelAtilanMermiSayisi++;
								oyunkontrol.instance.AtilanmermiGuncelle ();
						}
				} else if (adam.okcu && adam.canli) {
						transform.position = Vector3.MoveTowards (transform.position, YurumeTarget, yurumeHizi * Time.deltaTime);
				}
		}

		void DusmanAtis ()
		{
				if (adam.canli && oyunkontrol.instance.oyunaktif) {
						At (mermi [0], oyunkontrol.instance.playerStck.transform.position);
						// Rescheduled only here, so the loop stops for good once the shooter dies
						// or play ends.
						Invoke ("DusmanAtis", atis);
				}
		}

		void At (GameObject top, Vector3 hedef)
		{
				Vector3 namlu = adam.canon.transform.position;
				GameObject atilan = Instantiate (top, namlu, Quaternion.identity);
				// Speed is hiz at any distance: an offset of (3, 4) with hiz 10 gives (6, 8).
				atilan.GetComponent<Rigidbody2D> ().velocity = (hedef - namlu).normalized * hiz;
		}
}
