/*
 * Runs one match scene. Awake and Start read the mode from PlayerPrefs: level when Levelmi is 1,
 * otherwise iskele or deathmatch according to the iskele key. They then set up the HUD panels and
 * start spawning. Waves advance through Invoke chains: EnemyYukle picks what to spawn from the
 * shared counter cikansayi, while enemyHazirla or the timed spawners schedule the next call. Ammo,
 * level targets and headshots are counted here and end the match through Win1 or fail1, whichever
 * runs first. Either one grants one-time unlocks, writes totals to PlayerPrefs and hands off to
 * finalkontrol two seconds later. FinaliciGeriSayim pauses play for a rewarded-video continue with
 * a realtime countdown.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using SA.Analytics.Google;

public class oyunkontrol : MonoBehaviour
{

    /// <summary>
    /// Set in Awake, so if several copies awaken, the last one is what other scripts reach.
    /// </summary>
    public static oyunkontrol instance;
    /// <summary>
    /// Spawn points for ground enemies outside iskele mode; EnemyYukle indexes them with
    /// Random.Range(0, pos.Length), so an empty array throws on the first spawn.
    /// </summary>
    public Transform[] pos;
    public Text vurulansayitext,para,aciklamatext,gerisayimText;
    /// <summary>
    /// Shown in vurulansayitext and added into the money text, the hit ratio and the kill-count
    /// unlocks; this class only reads and displays it.
    /// </summary>
    public int vurulansayi;
    public GameObject enemy, enemyokcu, headShotpanel,aciklamaPanel,iskele,enemyParasutcu,kus,dev, devamPanel;
    /// <summary>
    /// cikansayi counts EnemyYukle passes, not live enemies: it selects the wave band and, in level
    /// mode, is compared with LevelHedefSayisi to decide the win. ranNum and ranNum2 hold the two
    /// spawn indices of a pair.
    /// </summary>
    int cikansayi,ranNum,ranNum2;
    /// <summary>
    /// oyunaktif gates EnemyYukle and is cleared when the match ends; oyunhazir decides in Start
    /// whether spawning begins at once; burasiMenu, when true, skips the Awake and Start setup that
    /// touches the level panels.
    /// </summary>
    public bool oyunaktif, oyunhazir,burasiMenu;
    public GameObject[] kask;
    /// <summary>
    /// True while the continue countdown waits for a choice; FinalVideoizle clears it so the end of
    /// the countdown no longer declines.
    /// </summary>
    bool videokontrol;
  /// <summary>
  /// Indexed in parallel by slot number; ilkOkcuYukleme uses slots 1 to 3, so each array needs at
  /// least four entries. The x range between posMin and posMax bounds each archer's walk target.
  /// </summary>
  public Transform[] OkcuPos,posMin,posMax;
    public Transform[] parasutcuPos, kusPos, devPos;
    /// <summary>
    /// okcuCikar is true in iskele mode; it switches EnemyYukle to archers and makes enemyHazirla
    /// spawn at once instead of after 3 s. mermiBitti is set when the ammo runs out. savasaBasla
    /// turns true 1 s after the level briefing closes.
    /// </summary>
    public bool okcuCikar,mermiBitti,savasaBasla;
    /// <summary>
    /// Stays false until the first archer pass, which spawns the opening group instead of a single
    /// archer.
    /// </summary>
    bool okcuicinilk;
    /// <summary>
    /// Slot used by each single archer after the opening group; this class reads it but never sets
    /// it.
    /// </summary>
    public int hangiPos;
    /// <summary>
    /// These start at 0 and rise together on every ilkOkcuYukleme call, so only that method's first
    /// call spawns anything.
    /// </summary>
    int pos1Sayi,pos2Sayi,pos3Sayi;
    int headshotSayisi;
    public Text MermiSayisiText,targetText,aciklamabaslik;
    public GameObject MermiSayisiPanel,targetTextPanel,parasutcuzemin,devcollider;
    /// <summary>
    /// mermisayisi is the ammo allowance from MermiSayisi and atilanmermi the shots used.
    /// vurulantarget counts targets credited by LevelTargetGuncelle. cikanparasut, cikankus and
    /// cikandev count spawns made by ParasutcuCikar, KusCikar and DevCikar.
    /// </summary>
    int mermisayisi, atilanmermi,vurulantarget,cikanparasut,cikankus,cikandev;
    /// <summary>
    /// genelAtilanMermiSayisi counts shots in this match; it is reset in Start and added to the
    /// persistent genelAtilan total at the end. HeadShotPercent is only filled by fail1.
    /// </summary>
    public int genelAtilanMermiSayisi, HeadShotPercent;
    public Text statsAtilan, statsVurulan, StatsYuzde,headShotTextSayisi;
    /// <summary>
    /// Its AnimatorFalse is called whenever a continue is declined or the video does not finish.
    /// </summary>
    public PlayerAnimatorControl playerStck;
    public bool headShotDevam;
    /// <summary>
    /// Headshot multiplier. It is reset only in Start, jumps from 0 to 2 on the first headshot and
    /// grows by one on each after.
    /// </summary>
    public int headShotKac;
    /// <summary>
    /// Latch that lets only the first of Win1 and fail1 run; every later call from any path does
    /// nothing.
    /// </summary>
    bool oyundevam;
    /// <summary>
    /// True while the continue panel is up, and for 3 s more after a finished video.
    /// </summary>
    public bool araver;

	/// <summary>
	/// Runs before any Start in the scene, so instance is ready when other scripts start. Outside
	/// the menu, oyunhazir is true for every mode except level, where spawning waits for the
	/// briefing panel to close.
	/// </summary>
	void Awake () {
        headShotDevam = false;
        instance = this;
        cikansayi = 0;
        vurulansayi = 0;
        if (burasiMenu == false) //menude challengelar acık olmasın diye bu şart
        {
            if (PlayerPrefs.GetInt("Levelmi") == 1)
            {
                oyunhazir = false;
            }
            else
            {
                oyunhazir = true;
            }
        }
    }
    void Start()
    {
        // Analytics tracking is started at each match start.
        SA.Analytics.Google.Manager.StartTracking();
        oyundevam = true;
        araver = false;
        // When kalicikask is 1, helmet 2 is re-equipped at every match start, overriding whatever
        // kask and hangikask held.
        if (PlayerPrefs.GetInt("kalicikask") == 1) {
            PlayerPrefs.SetInt("kask",1);
            PlayerPrefs.SetInt("hangikask", 2);
        }
        // These keys are per-match. Zeroing DeathMatchHeadShot3 here means the three-headshot
        // unlock in fail1 needs three headshots within a single deathmatch.
        PlayerPrefs.SetInt("newSpears", 0);
        PlayerPrefs.SetInt("DeathMatchHeadShot3",0);
        PlayerPrefs.SetInt("firsat",0);
        
        // Exactly one play counter grows per match, with level taking precedence over iskele;
        // deathmatchOynama feeds the 30 and 100 thresholds in fail1.
        if (PlayerPrefs.GetInt("Levelmi") == 1)
        {
            PlayerPrefs.SetInt("challengeOynama", PlayerPrefs.GetInt("challengeOynama") + 1);
        }
        else if (PlayerPrefs.GetInt("iskele") == 1)
        {
            PlayerPrefs.SetInt("warOynama", PlayerPrefs.GetInt("warOynama") + 1);
        }
        else
        {
            PlayerPrefs.SetInt("deathmatchOynama", PlayerPrefs.GetInt("deathmatchOynama") + 1);
        }


        headShotKac = 0;
        savasaBasla = false;
        mermiBitti = false;
		// okcuCikar is fixed here for the whole match. It selects archer spawning in EnemyYukle
		// and the no-delay path in enemyHazirla.
		if (PlayerPrefs.GetInt ("iskele") == 1) //iskele
        {
            okcuCikar = true;
            iskele.SetActive(true);
            Debug.Log("iskele acildı");
        }
        else //deathmatch
        {
            okcuCikar = false;
            iskele.SetActive(false);
            Debug.Log("iskele kapatıldı");
        }
        if (burasiMenu == false)
        {
            devamPanel.SetActive(false);
            // Level mode shows the briefing and waits: oyunhazir is false, so nothing spawns until
            // AciklamaPanelKapat. GorevTanimi 1 enables parasutcuzemin, 3 enables devcollider, and
            // other values leave both off.
            if (PlayerPrefs.GetInt("Levelmi") == 1) //eğer level isek
            {
                aciklamabaslik.text= "challenge " + PlayerPrefs.GetInt("Bolum");
                if(PlayerPrefs.GetInt("GorevTanimi") == 1)// uçan modunda parasutcu inerse yanarsa patlayacak zemin
                {
                    parasutcuzemin.SetActive(true);
                }
                else
                {
                    parasutcuzemin.SetActive(false);
                }
                if (PlayerPrefs.GetInt ("GorevTanimi") == 3) {
                    devcollider.SetActive (true);
                } else {
                    devcollider.SetActive (false);
                }
                aciklamatext.text = "" + PlayerPrefs.GetString("aciklama");
                aciklamaPanel.SetActive(true);
                atilanmermi = 0;
                vurulantarget = 0;
                // Remaining ammo starts at MermiSayisi. The panel is hidden only when MermiVar is
                // 0, but AtilanmermiGuncelle only counts shots when MermiVar is exactly 1.
                mermisayisi = PlayerPrefs.GetInt("MermiSayisi") ;
                targetText.text = "" + PlayerPrefs.GetInt("LevelHedefSayisi");
                MermiSayisiText.text = "" + mermisayisi;
                if (PlayerPrefs.GetInt("MermiVar") == 0)
                {
                    MermiSayisiPanel.SetActive(false);
                }
                else
                {
                    MermiSayisiPanel.SetActive(true);
                }
                targetTextPanel.SetActive(true);
            }
            else //level değilsek
            {
                devcollider.SetActive (false);
                aciklamaPanel.SetActive(false);
                MermiSayisiPanel.SetActive(false);
                targetTextPanel.SetActive(false);
                parasutcuzemin.SetActive(false);
            }
        }
        // These resets must precede the EnemyYukle call below. okcuicinilk at false makes the
        // first archer pass spawn the opening group, and the pos counters at 0 let ilkOkcuYukleme
        // actually spawn it.
        genelAtilanMermiSayisi = 0;
        cikandev = 0;
        cikankus = 0;
        cikanparasut = 0;
        headshotSayisi = 0;
        pos1Sayi = 0;
        pos2Sayi = 0;
        pos3Sayi = 0;
        okcuicinilk = false;
        oyunaktif = true;
        // In non-level modes the first enemy spawns here and the HUD counters are drawn once.
        if (oyunhazir == true) //Değilse iskelde cıkan okçular kendi kendine sayac baslatıp cıkıyorlar zaten onun için şarta bağlı
        {
            headShotpanel.SetActive(false);
            EnemyYukle();
            sayiKontrol();
        }
        
        // Helmet visibility follows the kask prefs, which may have just been set from kalicikask
        // above.
        kaskkontrol();
        // Ses 0 means sound on; any other value mutes everything through the global AudioListener
        // volume.
        if (PlayerPrefs.GetInt("Ses") == 0)
        {
            AudioListener.volume = 1;
        }
        else
        {
            AudioListener.volume = 0;
        }
        
    }
    /// <summary>
    /// Counts one shot against the level's ammo. With MermiSayisi 5, the fifth call shows 0
    /// remaining, sets mermiBitti and schedules fail1 in 1 s. Further calls schedule fail1 again,
    /// but the oyundevam latch lets it run only once.
    /// </summary>
    public void AtilanmermiGuncelle()
    {
        if(PlayerPrefs.GetInt("MermiVar") == 1)
        {
        atilanmermi++;
        int hesap = mermisayisi - atilanmermi;
        MermiSayisiText.text = "" + hesap;
         if(atilanmermi >= mermisayisi)
            {
                mermiBitti = true;
                MermiSayisiText.text = "0";
                Invoke("fail1", 1f);
                print("Merm bitti");
            }

         }
    }
    /// <summary>
    /// Credits one target and shows how many remain, clamped at 0: with LevelHedefSayisi 3,
    /// successive calls show 2, 1, 0 and then stay at 0. It never ends the match itself; the
    /// callers compare counters against the goal.
    /// </summary>
    public void LevelTargetGuncelle()
    {
        vurulantarget++;
        int kalan = PlayerPrefs.GetInt("LevelHedefSayisi") - vurulantarget;
        if (kalan >0)
        {
            targetText.text = "" + kalan;
        }
        else
        {
            targetText.text = "0";
        }
    }
    /// <summary>
    /// Neither loop touches index 0 of kask. With kask set, only the element at hangikask is shown;
    /// a hangikask of 0 or one past the end shows none.
    /// </summary>
    public void kaskkontrol()
    {
        if (PlayerPrefs.GetInt("kask") == 1)
        {
            for (int x=1; x<kask.Length; x++)
            {
                if(x == PlayerPrefs.GetInt("hangikask"))
                {
                    kask[x].SetActive(true);
                }
                else
                {
                    kask[x].SetActive(false);
                }
            }
        }
        else
        {
            for (int x = 1; x < kask.Length; x++)
            {

                kask[x].SetActive(false);
            }
        }
    }
    /// <summary>
    /// Clears the helmet both in PlayerPrefs and on screen, so later kaskkontrol calls keep it
    /// hidden. The exception is kalicikask 1, which Start turns back on at the next match.
    /// </summary>
    public void kaskkapat()
    {
        PlayerPrefs.SetInt("kask",0);
        PlayerPrefs.SetInt("hangikask", 0);
        for (int x = 1; x < kask.Length; x++)
        {

            kask[x].SetActive(false);
        }
    }
    /// <summary>
    /// The money text is vurulansayi plus finalkontrol.instance.extrapara, so headshot bonuses from
    /// HeadShot show up here. finalkontrol.instance must already be assigned when Start calls this.
    /// </summary>
    public void sayiKontrol()
    {
        vurulansayitext.text = "" + vurulansayi;
        int cevir= vurulansayi + finalkontrol.instance.extrapara;
        para.text = "" + cevir;
    }
    /// <summary>
    /// Each call credits one target and wins when vurulantarget equals LevelHedefSayisi. Once the
    /// count passes the goal the equality no longer holds, so only the reaching call triggers Win1.
    /// </summary>
    public void parasutcuGeberdi()
    {
        LevelTargetGuncelle();
        if (vurulantarget == PlayerPrefs.GetInt("LevelHedefSayisi"))
        {
            Win1();
        }
    }
    /// <summary>
    /// Same credit-and-check flow as parasutcuGeberdi.
    /// </summary>
    public void kusOldu()
    {
        LevelTargetGuncelle();
        if (vurulantarget == PlayerPrefs.GetInt("LevelHedefSayisi"))
        {
            Win1();
        }
    }
    /// <summary>
    /// Same credit-and-check flow as parasutcuGeberdi.
    /// </summary>
    public void devOldu()
    {
        LevelTargetGuncelle();
        if (vurulantarget == PlayerPrefs.GetInt("LevelHedefSayisi"))
        {
            Win1();
        }
    }
    /// <summary>
    /// Queues the next ground enemy or archer: at once in iskele mode, otherwise after 3 s. Level
    /// mode checks the goal first. With HeadShot 0, every call credits a target and the win depends
    /// on cikansayi, the number of spawn passes. With HeadShot 1, targets are credited by HeadShot
    /// and the win depends on headshotSayisi.
    /// </summary>
    public void enemyHazirla()
    {
        if (PlayerPrefs.GetInt("Levelmi") == 1)
        {
            if (PlayerPrefs.GetInt("HeadShot") == 0) 
            {
                LevelTargetGuncelle();
                Debug.Log("cikansayi" + cikansayi + "hedefsayi" + PlayerPrefs.GetInt("LevelHedefSayisi"));
                // Example: with LevelHedefSayisi 4, cikansayi reaches 4 after the opening spawn
                // plus three more passes, so the fourth call wins instead of spawning. The test
                // counts spawn passes, not kills.
                if (cikansayi < PlayerPrefs.GetInt("LevelHedefSayisi"))
                {
                    if (okcuCikar == true)
                    {
                        EnemyYukle();
                    }
                    else
                    {
                        Invoke("EnemyYukle", 3f);
                    }
                }
                else
                {
                    Win1();
                }
            }
            else
            {
                // In headshot-goal levels, spawning continues until headshotSayisi reaches
                // LevelHedefSayisi, however many enemies have spawned.
                if (headshotSayisi < PlayerPrefs.GetInt("LevelHedefSayisi"))
                {
                    if (okcuCikar == true)
                    {
                        EnemyYukle();
                    }
                    else
                    {
                        Invoke("EnemyYukle", 3f);
                    }
                }
                else
                {
                    Win1();
                }


            }
        }
        else
        {
            if (okcuCikar == true)
            {
                EnemyYukle();
            }
            else
            {
                Invoke("EnemyYukle", 3f);
            }
        }
    }
    /// <summary>
    /// Closes the level briefing and starts the spawner matching GorevTanimi 0 to 3. Any other
    /// value leaves the panel open and starts nothing. In every case, shooting is enabled 1 s later
    /// through vurmayiAktifEt.
    /// </summary>
    public void AciklamaPanelKapat()
    {
        if (PlayerPrefs.GetInt("GorevTanimi") == 0)
        {
            aciklamaPanel.SetActive(false);
            LevelIcinDusmanYukle();
        }
        else if (PlayerPrefs.GetInt("GorevTanimi") == 1)
        {
            aciklamaPanel.SetActive(false);
            ParasutcuCikar();
        }
        else if (PlayerPrefs.GetInt("GorevTanimi") == 2)
        {
            aciklamaPanel.SetActive(false);
            KusCikar();
        }

        else if (PlayerPrefs.GetInt("GorevTanimi") == 3)
        {
            aciklamaPanel.SetActive(false);
            DevCikar();
        }
        Invoke("vurmayiAktifEt", 1f);
    }
    /// <summary>
    /// Only sets savasaBasla; nothing in this class reads it back.
    /// </summary>
    void vurmayiAktifEt()
    {
        savasaBasla = true;
    }
    /// <summary>
    /// Starts the regular wave 1 s after the briefing closes; later spawns come from enemyHazirla.
    /// </summary>
    void LevelIcinDusmanYukle()
    {
        Invoke("EnemyYukle", 1f);
    }
    /// <summary>
    /// Ends the match as a loss by the same path as running out of ammo.
    /// </summary>
    public void parasutluYereDegdi()
    {
        fail1();
    }
   /// <summary>
   /// Does nothing once the match has ended. Outside iskele mode it picks a band from cikansayi:
   /// 0–9 single, 10–15 pairs, 16–21 single with Hareket 1, 22–30 pairs with Scale 1, 31–35 single
   /// with Kaskli 1, above 35 pairs with Scale 1. Pair bands spawn only on even counts but still
   /// advance the counter on odd ones. In iskele mode it spawns archers instead.
   /// </summary>
   public void EnemyYukle()
    {
        if (oyunaktif)
        {
            if (okcuCikar == false)
            {
                if (cikansayi < 10)
                {
                    // The Kaskli, Scale and Hareket flags are written to PlayerPrefs just before
                    // each Instantiate; this class only writes them and never reads them.
                    PlayerPrefs.SetInt("Kaskli", 0);
                    PlayerPrefs.SetInt("Scale", 0);
                    PlayerPrefs.SetInt("Hareket", 0);
                    Instantiate(enemy, pos[UnityEngine.Random.Range(0, pos.Length)].position, Quaternion.identity);
                }
                else if (cikansayi >= 10 && cikansayi < 16)
                {
                    PlayerPrefs.SetInt("Kaskli", 0);
                    PlayerPrefs.SetInt("Scale", 0);
                    PlayerPrefs.SetInt("Hareket", 0);
                    // Trace: at 10, two enemies spawn and the counter becomes 11. The next pass
                    // sees 11, spawns nothing and moves to 12; the pass after that spawns the next
                    // pair. Two passes thus match the two enemies of each pair.
                    if (cikansayi % 2 == 0)
                    {
                        ranNum = UnityEngine.Random.Range(0, pos.Length);
                        ranNum2 = UnityEngine.Random.Range(0, pos.Length);
                        // The second index is rerolled at most twice, so both enemies of a pair
                        // can still share one spawn point.
                        if (ranNum == ranNum2)
                        {
                            ranNum2 = UnityEngine.Random.Range(0, pos.Length);
                            if (ranNum == ranNum2)
                            {
                                ranNum2 = UnityEngine.Random.Range(0, pos.Length);
                            }
                        }
                        Instantiate(enemy, pos[ranNum].position, Quaternion.identity);
                        Instantiate(enemy, pos[ranNum2].position, Quaternion.identity);
                    }
                }
                else if (cikansayi >= 16 && cikansayi <= 21)
                {
                    PlayerPrefs.SetInt("Kaskli", 0);
                    PlayerPrefs.SetInt("Scale", 0);
                    PlayerPrefs.SetInt("Hareket", 1);
                    Instantiate(enemy, pos[UnityEngine.Random.Range(0, pos.Length)].position, Quaternion.identity);
                }
                else if (cikansayi > 21 && cikansayi <= 30)
                {
                    PlayerPrefs.SetInt("Kaskli", 0);
                    PlayerPrefs.SetInt("Scale", 1);
                    PlayerPrefs.SetInt("Hareket", 0);
                    if (cikansayi % 2 == 0)
                    {
                        ranNum = UnityEngine.Random.Range(0, pos.Length);
                        ranNum2 = UnityEngine.Random.Range(0, pos.Length);
                        if (ranNum == ranNum2)
                        {
                            ranNum2 = UnityEngine.Random.Range(0, pos.Length);
                            if (ranNum == ranNum2)
                            {
                                ranNum2 = UnityEngine.Random.Range(0, pos.Length);
                            }
                        }
                        Instantiate(enemy, pos[ranNum].position, Quaternion.identity);
                        Instantiate(enemy, pos[ranNum2].position, Quaternion.identity);
                    }
                }
                else if (cikansayi > 30 && cikansayi <= 35)
                {
                    PlayerPrefs.SetInt("Kaskli", 1);
                    PlayerPrefs.SetInt("Scale", 0);
                    PlayerPrefs.SetInt("Hareket", 0);
                    Instantiate(enemy, pos[UnityEngine.Random.Range(0, pos.Length)].position, Quaternion.identity);
                }
                else if (cikansayi > 35)
                {
                    PlayerPrefs.SetInt("Kaskli", 0);
                    PlayerPrefs.SetInt("Scale", 1);
                    PlayerPrefs.SetInt("Hareket", 0);
                    if (cikansayi % 2 == 0)
                    {
                        // In the last band the reroll runs up to four times, making a shared point
                        // less likely but still possible.
                        ranNum = UnityEngine.Random.Range(0, pos.Length);
                        ranNum2 = UnityEngine.Random.Range(0, pos.Length);
                        if (ranNum == ranNum2)
                        {
                            ranNum2 = UnityEngine.Random.Range(0, pos.Length);
                            if (ranNum == ranNum2)
                            {
                                ranNum2 = UnityEngine.Random.Range(0, pos.Length);
                                if (ranNum == ranNum2)
                                {
                                    ranNum2 = UnityEngine.Random.Range(0, pos.Length);
                                    if (ranNum == ranNum2)
                                    {
                                        ranNum2 = UnityEngine.Random.Range(0, pos.Length);
                                    }
                                }
                            }
                        }
                        Instantiate(enemy, pos[ranNum].position, Quaternion.identity);
                        Instantiate(enemy, pos[ranNum2].position, Quaternion.identity);
                    }
                }
                // Advances on every non-archer pass, including the odd passes in pair bands that
                // spawn nothing.
                cikansayi++;
            }
            else
            {
                // The first archer pass spawns the opening group through ilkOkcuYukleme and does
                // not advance cikansayi; every later pass spawns one archer at slot hangiPos.
                if(okcuicinilk == false)
                {
                    okcuicinilk = true;
                    ilkOkcuYukleme();
                }
                else
                {
                    GameObject dusman = Instantiate(enemyokcu, OkcuPos[hangiPos].position, enemyokcu.transform.rotation);
                    // The walk target takes a random x between the slot's posMax and posMin, with
                    // y and z from posMax, so archers spread along a line at that slot. posne
                    // records the slot on the enemy component.
                    dusman.GetComponent<CannonController>().YurumeTarget = new Vector3(UnityEngine.Random.Range(posMax[hangiPos].position.x, posMin[hangiPos].position.x), posMax[hangiPos].position.y, posMax[hangiPos].position.z);
                    dusman.GetComponent<enemy>().posne = hangiPos;
                    cikansayi++;
                }
               
            }

        }
    }
    /// <summary>
    /// On its first call, with all counters at 0, it spawns one archer at each of slots 1, 2 and 3
    /// and schedules itself 1 s later. That second call finds pos1Sayi at 1, spawns nothing and
    /// only bumps the counters, which ends the chain. Because the three counters rise together, the
    /// inner checks pass whenever the outer one does. Slot 0 is not used here.
    /// </summary>
    void ilkOkcuYukleme()
    {
        if(pos1Sayi <1)
        {
            GameObject dusman = Instantiate(enemyokcu, OkcuPos[1].position, enemyokcu.transform.rotation);
            dusman.GetComponent<CannonController>().YurumeTarget = new Vector3(UnityEngine.Random.Range(posMax[1].position.x, posMin[1].position.x), posMax[1].position.y, posMax[1].position.z);
            dusman.GetComponent<enemy>().posne = 1;

            if (pos2Sayi < 1)
            {
                GameObject dusman2 = Instantiate(enemyokcu, OkcuPos[2].position, enemyokcu.transform.rotation);
                dusman2.GetComponent<CannonController>().YurumeTarget = new Vector3(UnityEngine.Random.Range(posMax[2].position.x, posMin[2].position.x), posMax[2].position.y, posMax[2].position.z);
                dusman2.GetComponent<enemy>().posne = 2;
            }
            if (pos3Sayi < 1)
            {
                GameObject dusman3 = Instantiate(enemyokcu, OkcuPos[3].position, enemyokcu.transform.rotation);
                dusman3.GetComponent<CannonController>().YurumeTarget = new Vector3(UnityEngine.Random.Range(posMax[3].position.x, posMin[3].position.x), posMax[3].position.y, posMax[3].position.z);
                dusman3.GetComponent<enemy>().posne = 3;
            }
            Invoke("ilkOkcuYukleme", 1f);
        }
        pos1Sayi++;
        pos2Sayi++;
        pos3Sayi++;

    }
    /// <summary>
    /// Runs once per match because of oyundevam, which also blocks any later fail1. Each unlock
    /// block fires when its threshold is met and its one-time flag is still 0. It then sets the
    /// flag, marks newSpears, sets Bicaks_N, adds spearFillEkle to spearFill and sets SilahKodu to
    /// N. Blocks run in order, so the last one that fires decides SilahKodu.
    /// </summary>
    public void Win1()
    {
        if (oyundevam) {
            oyundevam = false;
            
            // Example: toplamHeadShot is 30, no flags are set and the other thresholds are unmet.
            // The 8, 15 and 25 blocks fire, setting Bicaks_3, Bicaks_7 and Bicaks_10. spearFill
            // grows by three spearFillEkle, and SilahKodu ends at 10.
            if (PlayerPrefs.GetInt ("toplamHeadShot") >= 8 && PlayerPrefs.GetInt ("toplamHeadShot3") == 0) {
                PlayerPrefs.SetInt ("toplamHeadShot3", 1);
                PlayerPrefs.SetInt ("newSpears", 1);
                PlayerPrefs.SetInt ("Bicaks_3", 1);
                PlayerPrefs.SetFloat ("spearFill", PlayerPrefs.GetFloat ("spearFill") + PlayerPrefs.GetFloat ("spearFillEkle"));
                PlayerPrefs.SetInt ("SilahKodu", 3);
            }
            if (PlayerPrefs.GetInt ("toplamHeadShot") >= 15 && PlayerPrefs.GetInt ("toplamHeadShot15") == 0) {
                PlayerPrefs.SetInt ("toplamHeadShot15", 1);
                PlayerPrefs.SetInt ("newSpears", 1);
                PlayerPrefs.SetInt ("Bicaks_7", 1);
                PlayerPrefs.SetFloat ("spearFill", PlayerPrefs.GetFloat ("spearFill") + PlayerPrefs.GetFloat ("spearFillEkle"));
                PlayerPrefs.SetInt ("SilahKodu", 7);
            }
            if (PlayerPrefs.GetInt ("Bolum") >= 8 && PlayerPrefs.GetInt ("Bolum8") == 0) {
                PlayerPrefs.SetInt ("Bolum8", 1);
                PlayerPrefs.SetInt ("newSpears", 1);
                PlayerPrefs.SetInt ("Bicaks_6", 1);
                PlayerPrefs.SetFloat ("spearFill", PlayerPrefs.GetFloat ("spearFill") + PlayerPrefs.GetFloat ("spearFillEkle"));
                PlayerPrefs.SetInt ("SilahKodu", 6);
            }
            if (PlayerPrefs.GetInt ("kasktoplam") >= 5 && PlayerPrefs.GetInt ("kasktoplam5") == 0) {
                PlayerPrefs.SetInt ("kasktoplam5", 1);
                PlayerPrefs.SetInt ("newSpears", 1);
                PlayerPrefs.SetInt ("Bicaks_9", 1);
                PlayerPrefs.SetFloat ("spearFill", PlayerPrefs.GetFloat ("spearFill") + PlayerPrefs.GetFloat ("spearFillEkle"));
                PlayerPrefs.SetInt ("SilahKodu", 9);
            }
            if (PlayerPrefs.GetInt ("toplamHeadShot") >= 25 && PlayerPrefs.GetInt ("toplamHeadShot25") == 0) {
                PlayerPrefs.SetInt ("toplamHeadShot25", 1);
                PlayerPrefs.SetInt ("newSpears", 1);
                PlayerPrefs.SetInt ("Bicaks_10", 1);
                PlayerPrefs.SetFloat ("spearFill", PlayerPrefs.GetFloat ("spearFill") + PlayerPrefs.GetFloat ("spearFillEkle"));
                PlayerPrefs.SetInt ("SilahKodu", 10);
            }
            if (PlayerPrefs.GetInt ("Bolum") >= 14 && PlayerPrefs.GetInt ("Bolum14") == 0) {
                PlayerPrefs.SetInt ("Bolum14", 1);
                PlayerPrefs.SetInt ("newSpears", 1);
                PlayerPrefs.SetInt ("Bicaks_15", 1);
                PlayerPrefs.SetFloat ("spearFill", PlayerPrefs.GetFloat ("spearFill") + PlayerPrefs.GetFloat ("spearFillEkle"));
                PlayerPrefs.SetInt ("SilahKodu", 15);
            }
            if (PlayerPrefs.GetInt ("kasktoplam") >= 10 && PlayerPrefs.GetInt ("kasktoplam10") == 0) {
                PlayerPrefs.SetInt ("kasktoplam10", 1);
                PlayerPrefs.SetInt ("newSpears", 1);
                PlayerPrefs.SetInt ("Bicaks_16", 1);
                PlayerPrefs.SetFloat ("spearFill", PlayerPrefs.GetFloat ("spearFill") + PlayerPrefs.GetFloat ("spearFillEkle"));
                PlayerPrefs.SetInt ("SilahKodu", 16);
            }
            if (PlayerPrefs.GetInt ("toplamHeadShot") >= 50 && PlayerPrefs.GetInt ("toplamHeadShot50") == 0) {
                PlayerPrefs.SetInt ("toplamHeadShot50", 1);
                PlayerPrefs.SetInt ("newSpears", 1);
                PlayerPrefs.SetInt ("Bicaks_17", 1);
                PlayerPrefs.SetFloat ("spearFill", PlayerPrefs.GetFloat ("spearFill") + PlayerPrefs.GetFloat ("spearFillEkle"));
                PlayerPrefs.SetInt ("SilahKodu", 17);
            }
            if (PlayerPrefs.GetInt ("Bolum") >= 20 && PlayerPrefs.GetInt ("Bolum20") == 0) {
                PlayerPrefs.SetInt ("Bolum20", 1);
                PlayerPrefs.SetInt ("newSpears", 1);
                PlayerPrefs.SetInt ("Bicaks_18", 1);
                PlayerPrefs.SetFloat ("spearFill", PlayerPrefs.GetFloat ("spearFill") + PlayerPrefs.GetFloat ("spearFillEkle"));
                PlayerPrefs.SetInt ("SilahKodu", 18);
            }

            // next is 1 after a win and 0 after fail1. The match's shots and vurulansayi are added
            // to the lifetime genelAtilan and genelOldurulen totals.
            PlayerPrefs.SetInt ("next", 1);
            PlayerPrefs.SetInt ("genelAtilan", PlayerPrefs.GetInt ("genelAtilan") + genelAtilanMermiSayisi);
            PlayerPrefs.SetInt ("genelOldurulen", PlayerPrefs.GetInt ("genelOldurulen") + vurulansayi);
            // Integer ratio of vurulansayi per shot: 7 against 20 shots gives 700 / 20 = 35, shown
            // as "% 35". With no shots it shows 0 instead of dividing by zero.
            int hesap = vurulansayi * 100;
            int hesap2 = genelAtilanMermiSayisi > 0 ? hesap / genelAtilanMermiSayisi : 0;
            statsAtilan.text = "" + genelAtilanMermiSayisi;
            statsVurulan.text = "" + vurulansayi;
            StatsYuzde.text = "% " + hesap2;
            // Clearing oyunaktif stops any already-queued EnemyYukle from spawning; Win2 fires
            // after 2 s of scaled time.
            oyunaktif = false;
            Invoke ("Win2", 2f);
        }
    }
    /// <summary>
    /// Passes the final vurulansayi to finalkontrol.instance.Winner.
    /// </summary>
    public void Win2()
    {
        finalkontrol.instance.Winner(vurulansayi);
    }
    /// <summary>
    /// Uses the same once-only latch and unlock scheme as Win1, with a different set that adds
    /// deathmatch and kill-count rewards. It also counts a loss in genelOlunen and stores the ratio
    /// in the public HeadShotPercent. The kill-count rewards need Levelmi 0 and use this match's
    /// vurulansayi, not a lifetime total.
    /// </summary>
    public void fail1()
    {
        if (oyundevam)
        {
            oyundevam = false;

            // Example: three headshots in one deathmatch make DeathMatchHeadShot3 equal 3, because
            // Start zeroes it and HeadShot counts it only outside iskele and level modes. Bicaks_2
            // then unlocks on the first such loss.
            if (PlayerPrefs.GetInt("DeathMatchHeadShot3") >= 3 && PlayerPrefs.GetInt("DeathMatchHeadShot3OK") == 0)
            {
                PlayerPrefs.SetInt("DeathMatchHeadShot3OK", 1);
                PlayerPrefs.SetInt("newSpears", 1);
                PlayerPrefs.SetInt("Bicaks_2", 1);
                PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                PlayerPrefs.SetInt("SilahKodu", 2);
            }
            if (PlayerPrefs.GetInt("toplamHeadShot") >= 8 && PlayerPrefs.GetInt("toplamHeadShot3") == 0)
            {
                PlayerPrefs.SetInt("toplamHeadShot3", 1);
                PlayerPrefs.SetInt("newSpears", 1);
                PlayerPrefs.SetInt("Bicaks_3", 1);
                PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                PlayerPrefs.SetInt("SilahKodu", 3);
            }

            if (vurulansayi >= 25 && PlayerPrefs.GetInt("vurulansayi25") == 0 && PlayerPrefs.GetInt("Levelmi") == 0)
            {
                PlayerPrefs.SetInt("vurulansayi25", 1);
                PlayerPrefs.SetInt("newSpears", 1);
                PlayerPrefs.SetInt("Bicaks_4", 1);
                PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                PlayerPrefs.SetInt("SilahKodu", 4);
            }
            if (PlayerPrefs.GetInt("deathmatchOynama") >= 30 && PlayerPrefs.GetInt("deathmatchOynama30") == 0)
            {
                PlayerPrefs.SetInt("deathmatchOynama30", 1);
                PlayerPrefs.SetInt("newSpears", 1);
                PlayerPrefs.SetInt("Bicaks_5", 1);
                PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                PlayerPrefs.SetInt("SilahKodu", 5);
            }




            if (PlayerPrefs.GetInt("toplamHeadShot") >= 15 && PlayerPrefs.GetInt("toplamHeadShot15") == 0)
            {
                PlayerPrefs.SetInt("toplamHeadShot15", 1);
                PlayerPrefs.SetInt("newSpears", 1);
                PlayerPrefs.SetInt("Bicaks_7", 1);
                PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                PlayerPrefs.SetInt("SilahKodu", 7);
            }
            if (PlayerPrefs.GetInt("deathmatchOynama") >= 100 && PlayerPrefs.GetInt("deathmatchOynama100") == 0)
            {
                PlayerPrefs.SetInt("deathmatchOynama100", 1);
                PlayerPrefs.SetInt("newSpears", 1);
                PlayerPrefs.SetInt("Bicaks_8", 1);
                PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                PlayerPrefs.SetInt("SilahKodu", 8);
            }
            if (PlayerPrefs.GetInt("kasktoplam") >= 5 && PlayerPrefs.GetInt("kasktoplam5") == 0)
            {
                PlayerPrefs.SetInt("kasktoplam5", 1);
                PlayerPrefs.SetInt("newSpears", 1);
                PlayerPrefs.SetInt("Bicaks_9", 1);
                PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                PlayerPrefs.SetInt("SilahKodu", 9);
            }
            if (PlayerPrefs.GetInt("toplamHeadShot") >= 25 && PlayerPrefs.GetInt("toplamHeadShot25") == 0)
            {
                PlayerPrefs.SetInt("toplamHeadShot25", 1);
                PlayerPrefs.SetInt("newSpears", 1);
                PlayerPrefs.SetInt("Bicaks_10", 1);
                PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                PlayerPrefs.SetInt("SilahKodu", 10);
            }
            if (vurulansayi >= 75 && PlayerPrefs.GetInt("vurulansayi75") == 0 && PlayerPrefs.GetInt("Levelmi") == 0)
            {
                PlayerPrefs.SetInt("vurulansayi75", 1);
                PlayerPrefs.SetInt("newSpears", 1);
                PlayerPrefs.SetInt("Bicaks_11", 1);
                PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                PlayerPrefs.SetInt("SilahKodu", 11);
            }
            if (vurulansayi >= 200 && PlayerPrefs.GetInt("vurulansayi200") == 0 && PlayerPrefs.GetInt("Levelmi") == 0)
            {
                PlayerPrefs.SetInt("vurulansayi200", 1);
                PlayerPrefs.SetInt("newSpears", 1);
                PlayerPrefs.SetInt("Bicaks_12", 1);
                PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                PlayerPrefs.SetInt("SilahKodu", 12);
            }
            // These 75 and 100 rewards apply only in iskele mode and are separate from the 25, 75
            // and 200 rewards above. So, with no flags set, 100 in iskele mode fires Bicaks_4,
            // Bicaks_11, Bicaks_13 and Bicaks_14 in one loss.
            if (PlayerPrefs.GetInt("iskele") == 1 && PlayerPrefs.GetInt("Levelmi") == 0)
            {
                if (vurulansayi >= 75 && PlayerPrefs.GetInt("warsay75") == 0)
                {
                    PlayerPrefs.SetInt("warsay75", 1);
                    PlayerPrefs.SetInt("newSpears", 1);
                    PlayerPrefs.SetInt("Bicaks_13", 1);
                    PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                    PlayerPrefs.SetInt("SilahKodu", 13);
                }
                if (vurulansayi >= 100 && PlayerPrefs.GetInt("warsay100") == 0)
                {
                    PlayerPrefs.SetInt("warsay100", 1);
                    PlayerPrefs.SetInt("newSpears", 1);
                    PlayerPrefs.SetInt("Bicaks_14", 1);
                    PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                    PlayerPrefs.SetInt("SilahKodu", 14);
                }
            }
            if (PlayerPrefs.GetInt("kasktoplam") >= 10 && PlayerPrefs.GetInt("kasktoplam10") == 0)
            {
                PlayerPrefs.SetInt("kasktoplam10", 1);
                PlayerPrefs.SetInt("newSpears", 1);
                PlayerPrefs.SetInt("Bicaks_16", 1);
                PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                PlayerPrefs.SetInt("SilahKodu", 16);
            }
            if (PlayerPrefs.GetInt("toplamHeadShot") >= 50 && PlayerPrefs.GetInt("toplamHeadShot50") == 0)
            {
                PlayerPrefs.SetInt("toplamHeadShot50", 1);
                PlayerPrefs.SetInt("newSpears", 1);
                PlayerPrefs.SetInt("Bicaks_17", 1);
                PlayerPrefs.SetFloat("spearFill", PlayerPrefs.GetFloat("spearFill") + PlayerPrefs.GetFloat("spearFillEkle"));
                PlayerPrefs.SetInt("SilahKodu", 17);
            }
            // next 0 records a loss; genelOlunen counts losses across matches.
            PlayerPrefs.SetInt("next", 0);
            PlayerPrefs.SetInt("genelAtilan", PlayerPrefs.GetInt("genelAtilan") + genelAtilanMermiSayisi);
            PlayerPrefs.SetInt("genelOlunen", PlayerPrefs.GetInt("genelOlunen") + 1);
            PlayerPrefs.SetInt("genelOldurulen", PlayerPrefs.GetInt("genelOldurulen") + vurulansayi);
            int hesap = vurulansayi * 100;
            // Same integer ratio as Win1: 3 against 12 shots gives 300 / 12 = 25.
            HeadShotPercent = genelAtilanMermiSayisi > 0 ? hesap / genelAtilanMermiSayisi : 0;
            Debug.Log("vurulansayi" + vurulansayi + "genelatilan" + genelAtilanMermiSayisi + "h2" + HeadShotPercent);
            statsAtilan.text = "" + genelAtilanMermiSayisi;
            statsVurulan.text = "" + vurulansayi;
            StatsYuzde.text = "% " + HeadShotPercent;
            // As in Win1, this stops queued spawns; fail2 then runs after 2 s of scaled time.
            oyunaktif = false;
            Debug.Log("fail oldu");
            Invoke("fail2", 2f);
            Debug.Log("bb");
        }
    }
    /// <summary>
    /// Passes vurulansayi to finalkontrol.instance.final.
    /// </summary>
    void fail2()
    {
        finalkontrol.instance.final(vurulansayi);
    }
    /// <summary>
    /// Updates the lifetime toplamHeadShot total that the unlock thresholds read, the
    /// per-deathmatch counter and, in headshot levels, the goal count and target text. The
    /// multiplier gives 2 on the first headshot, then 3, 4 and so on, and each value is added to
    /// extrapara: three headshots add 2 + 3 + 4 = 9.
    /// </summary>
    public void HeadShot()
    {
        PlayerPrefs.SetInt("toplamHeadShot", PlayerPrefs.GetInt("toplamHeadShot") + 1);
        if (PlayerPrefs.GetInt("iskele") == 0 && PlayerPrefs.GetInt("Levelmi") == 0) //iskelede olmayalım
        {
            PlayerPrefs.SetInt("DeathMatchHeadShot3", PlayerPrefs.GetInt("DeathMatchHeadShot3") + 1);
        }
        Invoke("headShotKapa", 2f);
        if (PlayerPrefs.GetInt("HeadShot") == 1)
        {
            headshotSayisi++;
            LevelTargetGuncelle();
        }
        headShotKac++;
        if(headShotKac<= 1)
        {
            headShotTextSayisi.text = "2x";
            headShotKac = 2;
        }
        else
        {
            headShotTextSayisi.text = "" + headShotKac + "x";
        }
        finalkontrol.instance.extrapara += headShotKac;

        // Switching the panel off before on makes it re-enable even when already showing, so its
        // enable-time behaviour runs again; headShotKapa hides it 2 s later.
        headShotpanel.SetActive(false);
        headShotpanel.SetActive(true);
    }
    void headShotKapa()
    {
        headShotpanel.SetActive(false);
    }
    /// <summary>
    /// Spawns one enemy at a random parasutcuPos point every 2 s until LevelHedefSayisi have
    /// spawned, then stops rescheduling. With a goal of 3, spawns come at 0, 2 and 4 s, and the
    /// call at 6 s ends the chain.
    /// </summary>
    public void ParasutcuCikar()
    {
        if (cikanparasut < PlayerPrefs.GetInt("LevelHedefSayisi"))
        {
            Instantiate(enemyParasutcu, parasutcuPos[UnityEngine.Random.Range(0, parasutcuPos.Length)].position, enemyParasutcu.transform.rotation);
            cikanparasut++;
            Invoke("ParasutcuCikar", 2f);
        }
    }
    /// <summary>
    /// Same pacing at 3 s, but the reschedule sits outside the check. After the quota is reached,
    /// the method keeps invoking itself every 3 s without spawning.
    /// </summary>
    public void KusCikar()
    {
        if (cikankus < PlayerPrefs.GetInt("LevelHedefSayisi"))
        {
            Instantiate(kus, kusPos[UnityEngine.Random.Range(0, kusPos.Length)].position, kus.transform.rotation);
            cikankus++;
        }
        Invoke("KusCikar", 3f);
    }
    /// <summary>
    /// Same as ParasutcuCikar, using devPos points and a 2 s interval.
    /// </summary>
    public void DevCikar()
    {
        if (cikandev < PlayerPrefs.GetInt("LevelHedefSayisi"))
        {
            Instantiate(dev, devPos[UnityEngine.Random.Range(0, devPos.Length)].position, dev.transform.rotation);
            cikandev++;
            Invoke("DevCikar", 2f);
        }
    }
    //FİNAL EKRANI YAKLAŞIK
    public void FinaliciGeriSayim()
    {
        // Starts the continue offer. The countdown coroutine uses realtime waits, so it keeps
        // running after timeScale is set to 0, while Invoke timers freeze. videokontrol true marks
        // the offer as still undecided.
        araver = true;
        devamPanel.SetActive(true);
        StartCoroutine(countdownTimer());
        Time.timeScale = 0;
        Debug.Log("zaman");
        videokontrol = true;
    }
    /// <summary>
    /// Restores timeScale before loading Menu, because timeScale is global and would otherwise stay
    /// at 0 in the next scene.
    /// </summary>
    public void HomeButon()
    {
        Time.timeScale = 1;
        Application.LoadLevel("Menu");
    }
    /// <summary>
    /// Declining resumes time, hides the panel, calls playerStck.AnimatorFalse and clears araver at
    /// once. It runs when the countdown ends undecided and after a skipped or failed video.
    /// </summary>
    public void FinalVideoizlenmedi()
    {
        Time.timeScale = 1;
        devamPanel.SetActive(false);
        playerStck.AnimatorFalse();
        araver = false;
    }
    /// <summary>
    /// Clearing videokontrol first keeps the countdown from declining while the ad plays; the
    /// analytics event is sent after the show request.
    /// </summary>
    public void FinalVideoizle()
    {
        videokontrol = false;
        ShowRewardedVideo();
        Manager.Client.SendEventHit("menu", "videodevam", "buton", 0, false);
    }
    /// <summary>
    /// Ends the 3 s grace period that follows a finished video.
    /// </summary>
    void aravermeBitti()
    {
        araver = false;
    }
    /// <summary>
    /// Shows the rewardedVideo placement and routes its outcome to HandleShowResult.
    /// </summary>
    public void ShowRewardedVideo()
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show("rewardedVideo", options);
    }
    /// <summary>
    /// Only Finished continues the match: time resumes and the panel hides, but araver stays true
    /// for 3 more seconds through aravermeBitti, and playerStck.AnimatorFalse is not called.
    /// Skipped and Failed take the decline path.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            Debug.Log("Video completed - Offer a reward to the player");
            Time.timeScale = 1;
            devamPanel.SetActive(false);
            Invoke("aravermeBitti",3f);
        }
        else if (result == ShowResult.Skipped)
        {
            Debug.LogWarning("Video was skipped - Do NOT reward the player");
            FinalVideoizlenmedi();

        }
        else if (result == ShowResult.Failed)
        {
            Debug.LogError("Video failed to show");
            FinalVideoizlenmedi();
        }
    }
    /// <summary>
    /// Shows 5 down to 0 one second apart, then waits one more second: about six realtime seconds
    /// in all. WaitForSecondsRealtime is needed because timeScale is 0 during the offer.
    /// </summary>
    private IEnumerator countdownTimer()
    {
        // updates the timer text
        
            gerisayimText.text = "5";
        yield return new WaitForSecondsRealtime(1f);
        gerisayimText.text = "4";
        yield return new WaitForSecondsRealtime(1f);
        gerisayimText.text = "3";
        yield return new WaitForSecondsRealtime(1f);
        gerisayimText.text = "2";
        yield return new WaitForSecondsRealtime(1f);
        gerisayimText.text = "1";
        yield return new WaitForSecondsRealtime(1f);
        gerisayimText.text = "0";
        yield return new WaitForSecondsRealtime(1f);
        // If FinalVideoizle ran in time, videokontrol is false and the coroutine ends without
        // touching the panel.
        if (videokontrol == true)
        {
            FinalVideoizlenmedi();
        }
        
    }
}
