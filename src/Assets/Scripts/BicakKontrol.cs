/*
 * Activates only the knife whose index equals the saved AktifBicak2 value and hides the rest.
 */
using UnityEngine;

public class BicakKontrol : MonoBehaviour
{
		public GameObject[] bicaklar;

		void Start ()
		{
				BicakDegis ();
		}

		public void BicakDegis ()
		{
				for (int i = 0; i < bicaklar.Length; i++) {
						bicaklar [i].SetActive (i == PlayerPrefs.GetInt ("AktifBicak2"));
				}
		}
}
