/*
 * Drives a hidden developer panel that opens only after DevelopButon is pressed more than 20
 * times, that is, on the 21st press. Its buttons overwrite saved PlayerPrefs values such as the
 * unlocked Level, the para balance and the reklamaktif ad flag.
 */
using UnityEngine;

public class develop : MonoBehaviour
{
		public GameObject kontrolPaneli;
		private int say;
		void Start(){
		say=0;
		kontrolPaneli.SetActive(false);
		}
		public void DevelopButon(){
			say++;
			if(say>20){
			kontrolPaneli.SetActive(true);
			}
		}
		
		public void kapat(){
		// Closing resets the press count, so the panel needs another 21 presses to reopen.
		say=0;
		kontrolPaneli.SetActive(false);
		Application.LoadLevel(Application.loadedLevel);
		}
		
		public void levelleriAc(){
		PlayerPrefs.SetInt("Level",100);
		}
		
		public void levelleriKapat(){
		PlayerPrefs.SetInt("Level",1);
		}
		
		public void Siradakileveliac(){
		PlayerPrefs.SetInt("Level",PlayerPrefs.GetInt("Level")+1);
		}
		
		public void parasetle(){
		PlayerPrefs.SetInt("para",99999999);
		}
		
		public void Reset(){
		// Deletes every saved PlayerPrefs key, including best scores and money, not only the keys
		// this panel sets, then reloads the scene.
		PlayerPrefs.DeleteAll();
		Application.LoadLevel(Application.loadedLevel);
		}
		
		public void reklamKapat(){
		PlayerPrefs.SetInt("reklamaktif",1);
		}
		
		public void reklamAC(){
		PlayerPrefs.SetInt("reklamaktif",0);
		}
}
