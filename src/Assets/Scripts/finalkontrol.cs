/*
 * Runs the end-of-round and pause screens of a game scene, reached by other scripts through the
 * static instance. final handles a loss and Winner handles a win. Only the first of them called in
 * a scene does anything, because both clear the tek flag. Each adds the round's earnings to the
 * saved para balance, fills the result panel and may show an interstitial ad. Button handlers
 * restore time, reload the scene or go to the Menu scene with flags set, and a finished rewarded
 * video pays the round's earnings a second time.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using SA.Analytics.Google; 

public class finalkontrol : MonoBehaviour
{
		
		public static finalkontrol instance;
		private AudioSource ses;
		public AudioClip buton;
		public AudioClip finalses;
		public AudioClip winses;
		public GameObject pausePanel;
		public GameObject finalPanel;
		public GameObject score_t;
		public GameObject bestscore_t;
		public GameObject nextbuton;
		public GameObject GorevUyariPaneli;
		
		public Text bestpuantext;
		public Text puantext;
		public Text paratext;
		public Text levelFinalText;
		/// <summary>
		/// Extra money added to each payout and to the video reward; Start resets it to zero.
		/// </summary>
		public int extrapara;
		/// <summary>
		/// Set to 25 when a won level equals the saved Level, otherwise 0; the video reward reuses
		/// it.
		/// </summary>
		private int levelparasi;
		/// <summary>
		/// True until final or Winner has run once in this scene.
		/// </summary>
		private bool tek;
		public string[] Gorev;
		public Sprite[] silah;
		public Image uyariLogo;
		public Text GorevAciklamaText;
/// <summary>
/// The round's score, kept so that a rewarded video can pay it again.
/// </summary>
private int kazanilanpara;
		void Awake ()
		{	Time.timeScale=1f;
				instance = this;
		}
		void Start ()
		{
				Manager.StartTracking ();
				GorevUyariPaneli.SetActive(false);
				nextbuton.SetActive(false);
				levelparasi=0;
				extrapara = 0;
				kazanilanpara=0;
				ReklamScript.InterstitialReklamAl ();
				tek = true;
				ses = GetComponent<AudioSource> ();
				pausePanel.SetActive (false);
				finalPanel.SetActive (false);
		}

		public void final (int puan)
		{
		if (tek) {
		if(PlayerPrefs.GetInt("newSpears")==1){
				GorevKontrol ();
				}
				// The next button appears only in level mode with next set to 1, and showing it
				// clears the flag, so it is offered once.
				if(PlayerPrefs.GetInt("Levelmi")==1 && PlayerPrefs.GetInt("next")==1){
				PlayerPrefs.SetInt("next",0);
				nextbuton.SetActive(true);
				}else{
				nextbuton.SetActive(false);
				}
				
			
				tek = false;
				PlayerPrefs.SetInt("cizgivar", 0);	
				ses.PlayOneShot (finalses);
				if (PlayerPrefs.GetInt ("Levelmi") == 0) {
						score_t.SetActive (true);
						bestscore_t.SetActive (true);
						levelFinalText.text= string.Empty;
						// iskele selects which record is kept: best when it is 0, bestwar
						// otherwise.
						if (PlayerPrefs.GetInt ("iskele") == 0) {
								if (puan > PlayerPrefs.GetInt ("best")) {
										PlayerPrefs.SetInt ("best", puan);
								}
						} else {
								if (puan > PlayerPrefs.GetInt ("bestwar")) {
										PlayerPrefs.SetInt ("bestwar", puan);
								}
						}
						if (PlayerPrefs.GetInt ("iskele") == 0) {
								bestpuantext.text = "" + PlayerPrefs.GetInt ("best");
						} else {
								bestpuantext.text = "" + PlayerPrefs.GetInt ("bestwar");
						}
						puantext.text = "" + puan;
				} else {
						score_t.SetActive (false);
						bestscore_t.SetActive (false);
						levelFinalText.text="you fail";
						bestpuantext.text = string.Empty;
						puantext.text = string.Empty;
				}

				// Example: para 100, puan 30 and extrapara 5 save 135 and show 35 as earned.
				int toplamPara = PlayerPrefs.GetInt ("para") + puan + extrapara;
				PlayerPrefs.SetInt ("para", toplamPara);
				kazanilanpara = puan;
		Debug.Log("para setlendi");
				int pt = puan + extrapara;
				paratext.text = "" + pt;
				finalPanel.SetActive (true);
				reklam ();
		}
		}
		public void Winner (int puan)
		{
		if (tek) {
		if(PlayerPrefs.GetInt("newSpears")==1){
				GorevKontrol ();
				}
				if(PlayerPrefs.GetInt("Levelmi")==1 && PlayerPrefs.GetInt("next")==1){
				PlayerPrefs.SetInt("next",0);
				nextbuton.SetActive(true);
				}else{
				nextbuton.SetActive(false);
				}
				tek = false;
				PlayerPrefs.SetInt("cizgivar", 0);	
				ses.PlayOneShot (winses);
				
				// The 25 bonus applies only when Bolum equals the saved Level; any other section
				// gives 0.
				if(PlayerPrefs.GetInt("Bolum")==PlayerPrefs.GetInt("Level")){
				levelparasi=25;
				}else{
				levelparasi=0;
				}
				
				// Example: para 100, puan 10, extrapara 0 and Bolum = Level = 3 save 135, show 35
				// and raise Level to 4 below.
				int toplamPara = PlayerPrefs.GetInt ("para") + puan + extrapara + levelparasi;
				PlayerPrefs.SetInt ("para", toplamPara);
				kazanilanpara = puan;
		Debug.Log("para setlendi");
				puantext.text = string.Empty;

		
				int pt = puan + extrapara+levelparasi;
				paratext.text = "" + pt;
		levelFinalText.text="you win";
				bestpuantext.text = string.Empty;
				score_t.SetActive (false);
				bestscore_t.SetActive (false);

if(PlayerPrefs.GetInt("Bolum")==PlayerPrefs.GetInt("Level")){
PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level")+1);
}
finalPanel.SetActive (true);
reklam ();

		}
		}
		public void pauseButoon ()
		{
				ses.PlayOneShot (buton);
				pausePanel.SetActive (true);
				// A time scale of 0 freezes physics and scaled time until backButon, replayButoon
				// or menuButon sets it back to 1.
				Time.timeScale = 0f;
		}
		public void backButon ()
		{
				Time.timeScale = 1f;
				ses.PlayOneShot (buton);
				pausePanel.SetActive (false);

		}
		public void replayButoon ()
		{
				ses.PlayOneShot (buton);
				pausePanel.SetActive (false);
				Time.timeScale = 1f;
				Application.LoadLevel (Application.loadedLevel);
		}
		public void ArmorButon ()
		{
				ses.PlayOneShot (buton);
				// armorac is left as a flag for the Menu scene.
				PlayerPrefs.SetInt("armorac",1);
				Application.LoadLevel ("Menu");
		}
		public void menuButon ()
		{
				Time.timeScale = 1f;
				ses.PlayOneShot (buton);
				Application.LoadLevel ("Menu");
		}
		public void nexButon ()
		{
				Time.timeScale = 1f;
				ses.PlayOneShot (buton);
				
				// levelpanel is left as a flag for the Menu scene.
				PlayerPrefs.SetInt("levelpanel",1);
				Application.LoadLevel ("Menu");
		}

		void reklam ()
		{
				// With ads enabled (reklamaktif 0), an interstitial is shown when the reklam
				// counter is 0, and the counter stays at 0; any other value is only raised by one.
				if (PlayerPrefs.GetInt ("reklamaktif") == 0) {
						if (PlayerPrefs.GetInt ("reklam") == 0) {
								PlayerPrefs.SetInt ("reklam", 0);
								ReklamScript.InsterstitialGoster ();
						} else {
								PlayerPrefs.SetInt ("reklam", PlayerPrefs.GetInt ("reklam") + 1);
						}

				}
		}

		public void ShowRewardedVideo ()
		{
				// Show with a options parameter that handles the showResult condition
				var options = new ShowOptions{ resultCallback = HandleShowResult };
				// Shows the Unity Ads placement rewardedVideo; its result arrives in
				// HandleShowResult.
				Advertisement.Show ("rewardedVideo", options);
		}

		private void HandleShowResult (ShowResult result)
		{
				switch (result) {
				// A completed video pays kazanilanpara + extrapara + levelparasi again, so 30 + 5
				// + 0 adds another 35. It also saves that amount and the videoizlendi flag, sends
				// an analytics event and leaves for the menu.
				case ShowResult.Finished:
						Debug.Log ("Video completed - Offer a reward to the player");
						int ekolara = PlayerPrefs.GetInt ("para") + kazanilanpara + extrapara+levelparasi;
						PlayerPrefs.SetInt ("para", ekolara);
						PlayerPrefs.SetInt ("videoizlendi", 1);
						int videopara = kazanilanpara + extrapara+levelparasi;
						PlayerPrefs.SetInt ("videoparasi", videopara);
						Manager.Client.SendEventHit ("menu", "x2video", "buton", 0, false);
					menuButon();
						break;
				// Skipped and failed videos are only logged, and nothing is paid.
				case ShowResult.Skipped:
						Debug.LogWarning ("Video was skipped - Do NOT reward the player");

						break;
				case ShowResult.Failed:
						Debug.LogError ("Video failed to show");
						break;
				}
		}

		public void GorevKontrol ()
		{
		if (PlayerPrefs.GetInt ("newSpears") == 1) {
				// SilahKodu indexes both silah and Gorev, so it must be valid for both arrays.
				uyariLogo.sprite = silah [PlayerPrefs.GetInt ("SilahKodu")];
				GorevAciklamaText.text = "" + Gorev [PlayerPrefs.GetInt ("SilahKodu")];
				GorevUyariPaneli.SetActive (true);
			
		}
		}
		public void GorevUyarisiKapat(){
		GorevUyariPaneli.SetActive(false);
		}
		void Update(){
		// Follows the device between the two landscape orientations; any other orientation leaves
		// the screen as it is.
		if(Input.deviceOrientation==DeviceOrientation.LandscapeLeft){
			 Screen.orientation = ScreenOrientation.LandscapeLeft;
		}else
		if(Input.deviceOrientation==DeviceOrientation.LandscapeRight){
			 Screen.orientation = ScreenOrientation.LandscapeRight;
		}
		}
}
