/*
 * Each InterstitialReklamAl call allows one Show of the video placement, and further show calls do
 * nothing.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class ReklamScript : MonoBehaviour
{
		private static bool hazir;

		public static void InterstitialReklamAl ()
		{
				hazir = true;
		}

		public static void InsterstitialGoster ()
		{
				if (hazir) {
						hazir = false;
						Advertisement.Show ("video");
				}
		}
}
