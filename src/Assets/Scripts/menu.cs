/*
 * Main-menu controller that keeps all of its persistent state in PlayerPrefs and shows it through
 * UI panels. Start fills in first-run defaults, sets which panels are visible, and reopens any
 * panel flagged by a one-shot key (armorac, videoizlendi, levelpanel). The public button handlers
 * open and close panels, spend the balance stored under "para" on shop items, pick the active
 * knife and toggle sound. Mode and level buttons write that run's settings into PlayerPrefs just
 * before Application.LoadLevel("Game"). Most handlers play the click clip through the AudioSource
 * that Start fetches, so they rely on Start having run.
 */
using System.Collections.Generic; //Needed for lists
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

/// <summary>
/// A MonoBehaviour that expects every public GameObject, Text, Image and array field to be set in
/// the Inspector. Start and the handlers dereference them without null checks.
/// </summary>
public class menu : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the most recently awakened menu, so other scripts can reach this component
    /// through menu.instance.
    /// </summary>
    public static menu instance;
    /// <summary>
    /// Told to refresh through BicakDegis after BicakSecButon writes a new AktifBicak2 value and
    /// redraws the knife buttons.
    /// </summary>
    public BicakKontrol KnifeController;

    /// <summary>
    /// Filled in Start from the PlayerPrefs keys "para", "best" and "bestwar". paratext is
    /// rewritten after every purchase that changes "para".
    /// </summary>
    public Text paratext;
    public Text bestpuantext;
    public Text bestpuanwar;

    /// <summary>
    /// Stays null until Start assigns it with GetComponent&lt;AudioSource&gt;(), and almost every
    /// handler calls PlayOneShot on it. The component therefore needs an AudioSource on the same
    /// GameObject.
    /// </summary>
    AudioSource ses;
    /// <summary>
    /// Click clip played on ses by nearly every button handler.
    /// </summary>
    public AudioClip buton;

    /// <summary>
    /// The panels below are only shown or hidden with SetActive. Start hides every popup and leaves
    /// just player and anaekran visible.
    /// </summary>
    public GameObject kaskpanel;
    public GameObject videizlendipanel;
    public GameObject marketpanel;
    /// <summary>
    /// noadsaktifbuton and noadspasifbuton form a pair: exactly one is active, chosen by whether
    /// "reklamaktif" equals 1. anamenuNoads is hidden whenever noadsaktifbuton is shown.
    /// </summary>
    public GameObject noadsaktifbuton;
    public GameObject noadspasifbuton;
    public GameObject satinalimyapildipanel;
    public GameObject satinalimhataPanel;
    public GameObject modsecimpanel;
    public GameObject player;
    public GameObject anaekran;

    /// <summary>
    /// levelarea holds the level buttons. LevelModuButonu shows it in place of player and anaekran,
    /// and LevelModuKapat reverses that.
    /// </summary>
    public GameObject levelarea;
    public GameObject StatsPanel;
    public GameObject SpearsPanel;
    public GameObject SpearsAciklamaPanel;
    public GameObject newSpears;
    public GameObject anamenuNoads;

    /// <summary>
    /// Start activates exactly one of this pair, choosing warAktif once the stored Level reaches
    /// 20.
    /// </summary>
    public GameObject warAktif;
    public GameObject warKapali;

    /// <summary>
    /// Opened and closed by warUyariAc and warUyariKapat. No other code in this class sets it,
    /// apart from Start hiding it.
    /// </summary>
    public GameObject WarUyariPanel;
    public GameObject ArmorAlindiPanel;
    public CannonController cannon;
    /// <summary>
    /// Shows the "videoparasi" amount with a leading plus sign when videizlendiUyariAc runs.
    /// </summary>
    public Text videokazanilanpara;
    /// <summary>
    /// Filled from the "satinalimText" string in satinalim_parakontrolet before the success panel
    /// appears.
    /// </summary>
    public Text satinalimTexti;

    /// <summary>
    /// Indexed by level number. LevelKontrol starts at index 1, so element 0 is never changed, and
    /// element i is the button for level i.
    /// </summary>
    public GameObject[] leveller;
    /// <summary>
    /// Read as Gorevler[bolum] by levelButon for levels 1 to 40. It needs at least 41 entries, or
    /// the lookup throws before the scene loads.
    /// </summary>
    public string[] Gorevler;
    /// <summary>
    /// LevelKontrol uses three sprites: siyah for locked levels, turuncu for the level equal to the
    /// stored Level, and kirmizi for lower, already unlocked levels.
    /// </summary>
    public Sprite siyah;
    public Sprite turuncu;
    public Sprite kirmizi;

    /// <summary>
    /// Its horizontalNormalizedPosition is restored in Start from "levelScroll" and saved in
    /// levelButon.
    /// </summary>
    public ScrollRect levelScrool;
    /// <summary>
    /// Swapped between sesAcik and sesKapali by Start and SesAcKapat, according to the "Ses" key.
    /// </summary>
    public Image sesButon;
    public Sprite sesAcik;
    public Sprite sesKapali;
    /// <summary>
    /// silah and silahAcikamasi are read with the same index in SpearsAciklamaButon, so entry n of
    /// each must describe the same weapon.
    /// </summary>
    public Sprite[] silah;
    public string[] silahAcikamasi;
    public Text SilahAciklamasiText;
    public Image silahLogosu;

    /// <summary>
    /// Its fillAmount is taken from the "spearFill" key in MenuBicakKontrol. Image fill runs from 0
    /// to 1.
    /// </summary>
    public Image spearFill;
    /// <summary>
    /// Divisor for the first-run fill step in Start. With 18 the step is 1 / 18 ≈ 0.056. If it is
    /// left at 0, the float division gives infinity.
    /// </summary>
    public float ToplamSilahSayisi;


    /// <summary>
    /// Exactly one of this pair is active after KaliciKaskKontrolET, chosen by whether "kalicikask"
    /// equals 1.
    /// </summary>
    public GameObject kalicikaskAktif;
    public GameObject kalicikaskBuy;

    /// <summary>
    /// Written by OnPointerDown and read by OnLongPress when the delayed call fires. It carries the
    /// pressed weapon index across the hold delay.
    /// </summary>
    int longint;

    //Knives
    //1
    public GameObject Bicak_1_Aktif;
    /// <summary>
    /// Each knife n from 1 to 18 has a triple of objects. The _Aktif object's Button is enabled
    /// only when "Bicaks_n" is nonzero. The _Buy object is shown only when "Bicaks_n" is 0. The
    /// _Sec object is shown only when n is owned and "AktifBicak2" equals n. MenuBicakKontrol sets
    /// all three.
    /// </summary>
    public GameObject Bicak_1_Sec;
    public GameObject Bicak_1_Buy;
    //2
    public GameObject Bicak_2_Aktif;
    public GameObject Bicak_2_Sec;
    public GameObject Bicak_2_Buy;
    //3
    public GameObject Bicak_3_Aktif;
    public GameObject Bicak_3_Sec;
    public GameObject Bicak_3_Buy;
    //4
    public GameObject Bicak_4_Aktif;
    public GameObject Bicak_4_Sec;
    public GameObject Bicak_4_Buy;
    //5
    public GameObject Bicak_5_Aktif;
    public GameObject Bicak_5_Sec;
    public GameObject Bicak_5_Buy;
    //6
    public GameObject Bicak_6_Aktif;
    public GameObject Bicak_6_Sec;
    public GameObject Bicak_6_Buy;
    //7
    public GameObject Bicak_7_Aktif;
    public GameObject Bicak_7_Sec;
    public GameObject Bicak_7_Buy;
    //8
    public GameObject Bicak_8_Aktif;
    public GameObject Bicak_8_Sec;
    public GameObject Bicak_8_Buy;
    //9
    public GameObject Bicak_9_Aktif;
    public GameObject Bicak_9_Sec;
    public GameObject Bicak_9_Buy;
    //10
    public GameObject Bicak_10_Aktif;
    public GameObject Bicak_10_Sec;
    public GameObject Bicak_10_Buy;
    //11
    public GameObject Bicak_11_Aktif;
    public GameObject Bicak_11_Sec;
    public GameObject Bicak_11_Buy;
    //12
    public GameObject Bicak_12_Aktif;
    public GameObject Bicak_12_Sec;
    public GameObject Bicak_12_Buy;
    //13
    public GameObject Bicak_13_Aktif;
    public GameObject Bicak_13_Sec;
    public GameObject Bicak_13_Buy;
    //14
    public GameObject Bicak_14_Aktif;
    public GameObject Bicak_14_Sec;
    public GameObject Bicak_14_Buy;
    //15
    public GameObject Bicak_15_Aktif;
    public GameObject Bicak_15_Sec;
    public GameObject Bicak_15_Buy;
    //16
    public GameObject Bicak_16_Aktif;
    public GameObject Bicak_16_Sec;
    public GameObject Bicak_16_Buy;
    //17
    public GameObject Bicak_17_Aktif;
    public GameObject Bicak_17_Sec;
    public GameObject Bicak_17_Buy;
    //18
    public GameObject Bicak_18_Aktif;
    public GameObject Bicak_18_Sec;
    public GameObject Bicak_18_Buy;

    //Stats
    public Text genelOynama;
    /// <summary>
    /// The stat Text fields are filled once, by Stats() in Start, from PlayerPrefs counters of the
    /// same names.
    /// </summary>
    public Text deathmatchOynama;
    public Text warOynama;
    public Text challengeOynama;

    /// <summary>
    /// genelYuzde shows the integer percentage that Stats computes from genelOldurulen over
    /// genelAtilan.
    /// </summary>
    public Text genelOlunen;
    public Text genelAtilan;
    public Text genelOldurulen;
    public Text genelYuzde;


    //TEMPHOLD

    [SerializeField]
    [Tooltip("How long must pointer be down on this object to trigger a long press")]
    float holdTime = 1f;

    /********************************************************************************************************************/
    private void Awake()
    {
        // Assigned in Awake rather than Start, so other scripts can use menu.instance from their
        // own Start methods.
        instance = this;
    }
    /****************************************** GENEL KISIM *********************************************************/

    // Use this for initialization
    void Start()
    {
        // Time.timeScale is global and survives scene loads, so it is reset here. This lets the
        // menu run at normal speed whatever timeScale the previous scene left behind. Invoke-based
        // long presses also depend on it.
        Time.timeScale = 1;

        //-------analytics
        SA.Analytics.Google.Manager.StartTracking();


        //ilk ac
        if (PlayerPrefs.GetInt("Level") == 0)
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so 0 here means first launch. Level
            // 1 unlocks level button 1 in LevelKontrol.
            PlayerPrefs.SetInt("Level", 1);
        }
        if (PlayerPrefs.GetInt("AktifBicak2") == 0)
        {
            // On first launch knife 1 is selected. Together with "Bicaks_1" below, this gives a
            // selected knife that is also owned.
            PlayerPrefs.SetInt("AktifBicak2", 1);
        }

        if (PlayerPrefs.GetInt("Bicaks_1") == 0)
        {
            // Marks knife 1 as owned so that MenuBicakKontrol shows its select marker rather than
            // its buy button.
            PlayerPrefs.SetInt("Bicaks_1", 1);
        }
        // GetFloat also returns 0 for a missing key. This block runs while "spearFill" is 0 and
        // seeds the bar at one weapon's share of the total.
        if (PlayerPrefs.GetFloat("spearFill") == 0)
        {
            // For example, with ToplamSilahSayisi at 18 both keys become about 0.056, so the bar
            // starts one eighteenth full. "spearFillEkle" keeps the per-weapon step.
            float spearFillEkle = 1 / ToplamSilahSayisi;
            PlayerPrefs.SetFloat("spearFillEkle", spearFillEkle);
            PlayerPrefs.SetFloat("spearFill", spearFillEkle);
        }

        //warButonAcKapat
        if (PlayerPrefs.GetInt("Level") >= 20)
        {
            // Threshold example: a stored Level of 19 shows warKapali, and 20 or more shows
            // warAktif.
            warAktif.SetActive(true);
            warKapali.SetActive(false);
        }
        else
        {
            warAktif.SetActive(false);
            warKapali.SetActive(true);
        }




        // All popups start hidden here. Panels reopened by one-shot flags are activated further
        // down, so that order must stay.
        ArmorAlindiPanel.SetActive(false);
        WarUyariPanel.SetActive(false);
        newSpears.SetActive(false);
        SpearsPanel.SetActive(false);
        SpearsAciklamaPanel.SetActive(false);
        StatsPanel.SetActive(false);
        // The player model and main screen start visible. LevelModuButonu hides both when the
        // level area is opened.
        player.SetActive(true);
        anaekran.SetActive(true);
        videizlendipanel.SetActive(false);
        satinalimyapildipanel.SetActive(false);
        levelarea.SetActive(false);
        satinalimhataPanel.SetActive(false);
        modsecimpanel.SetActive(false);
        marketpanel.SetActive(false);

        //UYARI PANELLERI
        ses = GetComponent<AudioSource>();
        // ses is assigned on the preceding line. armorButon, videizlendiUyariAc and
        // LevelModuButonu, called below, play the click through it, so that assignment must stay
        // above those calls.
        kaskpanel.SetActive(false);
        //TOPLAM PARA
        paratext.text = "" + PlayerPrefs.GetInt("para");
        bestpuantext.text = "" + PlayerPrefs.GetInt("best");
        bestpuanwar.text = "" + PlayerPrefs.GetInt("bestwar");

        //ARMOR BAKIYE
        if (PlayerPrefs.GetInt("armorac") == 1)
        {
            
            // The flag is cleared before the helmet panel opens, so it appears only once per time
            // the flag is set to 1.
            PlayerPrefs.SetInt("armorac", 0);
            armorButon();



        }

        //VIDEO IZLENDI MI
        if (PlayerPrefs.GetInt("videoizlendi") == 1)
        {
            // The same one-shot pattern: clear "videoizlendi" first, then show the reward popup,
            // so it is not shown again on the next menu load.
            PlayerPrefs.SetInt("videoizlendi", 0);
            videizlendiUyariAc();
        }


        // When "reklamaktif" is 1, the active no-ads button is shown and the main-menu no-ads
        // object is hidden. Any other value shows the passive button and the main-menu object.
        // satinalim_parakontrolet repeats this check after a purchase.
        if (PlayerPrefs.GetInt("reklamaktif") == 1)
        {
            noadsaktifbuton.SetActive(true);
            noadspasifbuton.SetActive(false);
            anamenuNoads.SetActive(false);
        }
        else
        {
            noadsaktifbuton.SetActive(false);
            noadspasifbuton.SetActive(true);
            anamenuNoads.SetActive(true);
        }



        //MENUDEKI TEK BICAK
        MenuBicakKontrol();
        //mermi degistirme paneli
        LevelKontrol();
        //azaliyor scrollodlu mu?
        levelScrool.horizontalNormalizedPosition = PlayerPrefs.GetFloat("levelScroll");

        //STATS
        Stats();

        //SES
        if (PlayerPrefs.GetInt("Ses") == 0)
        {
            // "Ses" equal to 0, including a missing key, means sound on. AudioListener.volume is
            // global, so 0 mutes every source in the scene.
            AudioListener.volume = 1;
            sesButon.sprite = sesAcik;
        }
        else
        {
            AudioListener.volume = 0;
            sesButon.sprite = sesKapali;
        }

        // A one-shot flag that sends the player straight to the level list. It is cleared first so
        // that later menu loads open on the main screen.
        if (PlayerPrefs.GetInt("levelpanel") == 1)
        {

            PlayerPrefs.SetInt("levelpanel", 0);
            // LevelModuButonu also sets "Levelmi" to 1 and sends an analytics event. Reopening
            // through this flag does both as well.
            LevelModuButonu();



        }

        // Runs last, so the permanent-helmet buttons match "kalicikask" as it stands after
        // start-up.
        KaliciKaskKontrolET();

    }
    /**************************************WAR UYARI**********************************************/
    public void warUyariAc()
    {
        // Only plays the click and shows the war warning panel. It does not load a scene or change
        // stored state.
        ses.PlayOneShot(buton);
        WarUyariPanel.SetActive(true);
    }
    public void warUyariKapat()
    {
        ses.PlayOneShot(buton);
        WarUyariPanel.SetActive(false);
    }
    /*************************************** SATIN ALINMA KONTROLU ************************************************/
    public void satinalimHataPanelKapat()
    {
        // Hides the purchase-error panel. satinalimHataPanelAc below is its opening counterpart.
        ses.PlayOneShot(buton);
        satinalimhataPanel.SetActive(false);
    }
    public void satinalimHataPanelAc()
    {
        ses.PlayOneShot(buton);
        satinalimhataPanel.SetActive(true);
    }
    public void satinalimyapildiPanelKapat()
    {
        ses.PlayOneShot(buton);
        satinalimyapildipanel.SetActive(false);
    }

    public void satinalim_parakontrolet()
    {
        // Refreshes the menu after a completed purchase. It redisplays the balance, reapplies the
        // no-ads button state from "reklamaktif", shows the "satinalimText" message, closes the
        // market and opens the success panel. Unlike the other handlers it plays no click.
        paratext.text = "" + PlayerPrefs.GetInt("para");

        if (PlayerPrefs.GetInt("reklamaktif") == 1)
        {
            noadsaktifbuton.SetActive(true);
            noadspasifbuton.SetActive(false);
            anamenuNoads.SetActive(false);
        }
        else
        {
            noadsaktifbuton.SetActive(false);
            noadspasifbuton.SetActive(true);
            anamenuNoads.SetActive(true);
        }
        // GetString returns an empty string for a missing key, so the message text can come out
        // blank.
        satinalimTexti.text = ""+PlayerPrefs.GetString("satinalimText");

        marketpanel.SetActive(false);
        satinalimyapildipanel.SetActive(true);
    }



    /*************************** VIDEO IZLENDI UYARI *****************************/
    public void videizlendiUyariAc()
    {
        // For example, a stored "videoparasi" of 50 shows as "+50". The amount is only displayed
        // here; the balance is not changed in this class.
        videokazanilanpara.text = "+"+PlayerPrefs.GetInt("videoparasi");
        ses.PlayOneShot(buton);
        videizlendipanel.SetActive(true);


    }
    public void videizlendiUyariKapat()
    {
        ses.PlayOneShot(buton);
        videizlendipanel.SetActive(false);
    }


    /********************************MOD SECIM ****************************************/
    public void playButon()
    {
        // Opening the mode panel changes no stored state. The mode buttons that follow write the
        // run settings.
        ses.PlayOneShot(buton);
        modsecimpanel.SetActive(true);
    }
    public void deathMatchButon()
    {
        ses.PlayOneShot(buton);
        // Death match clears every mission-related key. Values left over from a challenge level
        // would otherwise carry into this mode, since the same keys are reused.
        PlayerPrefs.SetInt("iskele", 0);
        PlayerPrefs.SetInt("Levelmi", 0);
        PlayerPrefs.SetInt("GorevTanimi", 0);
        PlayerPrefs.SetInt("HeadShot", 0);
        PlayerPrefs.SetInt("MermiVar", 0);
        /*************************ANALYTICS*************************/
        SA.Analytics.Google.Manager.Client.SendEventHit("menu", "dm", "buton", 0, false);


        // The settings written above are the only data this method sets before the scene switch.
        // "Game" must be a scene included in the build.
        Application.LoadLevel("Game");


    }

    public void WarButon()
    {
        ses.PlayOneShot(buton);
        // This method is identical to deathMatchButon except that "iskele" is 1 here and the
        // analytics label differs.
        PlayerPrefs.SetInt("iskele", 1);
        PlayerPrefs.SetInt("Levelmi", 0);
        PlayerPrefs.SetInt("GorevTanimi", 0);
        PlayerPrefs.SetInt("HeadShot", 0);
        PlayerPrefs.SetInt("MermiVar", 0);
        /*************************ANALYTICS*************************/
        SA.Analytics.Google.Manager.Client.SendEventHit("menu", "war", "buton", 0, false);

        // Loads the same "Game" scene as death match. The only difference between the two is the
        // stored "iskele" value.
        Application.LoadLevel("Game");
    }
    public void modSecimKapt()
    {
        // Only closes the mode panel. Nothing stored is changed.
        ses.PlayOneShot(buton);
        modsecimpanel.SetActive(false);
    }

    public void LevelModuButonu()
    {
        /*************************ANALYTICS*************************/
        SA.Analytics.Google.Manager.Client.SendEventHit("menu", "challenge", "buton", 0, false);
        ses.PlayOneShot(buton);
        // "Levelmi" set to 1 marks the coming run as a challenge level. deathMatchButon and
        // WarButon set it back to 0.
        PlayerPrefs.SetInt("Levelmi", 1);
        modsecimpanel.SetActive(false);
        // Hides the player model and main screen while the level area is up. LevelModuKapat
        // reverses these three SetActive calls and reopens the mode panel.
        player.SetActive(false);
        anaekran.SetActive(false);
        levelarea.SetActive(true);
    }
    public void LevelModuKapat()
    {
        ses.PlayOneShot(buton);
        modsecimpanel.SetActive(true);
        player.SetActive(true);
        anaekran.SetActive(true);
        levelarea.SetActive(false);
    }


    /*************************************LEVEL BUTONLARI**********************************************/

    public void LevelKontrol()
    {
        //buttonlari kapat
        for (int i = 1; i < leveller.Length; i++)
        {
            //açık mı? renk degistir
            if (i <= PlayerPrefs.GetInt("Level"))
            {


                // Example with a stored Level of 5: buttons 1 to 4 are enabled with kirmizi,
                // button 5 is enabled with turuncu, and buttons 6 onward are disabled with siyah
                // and no label. PlayerPrefs is read again on every loop pass.
                if (i == PlayerPrefs.GetInt("Level"))
                {

                    // Only the current level gets turuncu. Disabling the Button component, as in
                    // the locked branch, leaves the object visible but ignores clicks.
                    leveller[i].GetComponent<Button>().enabled = true;
                    leveller[i].GetComponent<Image>().sprite = turuncu;
                    leveller[i].GetComponentInChildren<Text>().text = "" + i;
                }
                else
                {
                    leveller[i].GetComponent<Button>().enabled = true;
                    leveller[i].GetComponent<Image>().sprite = kirmizi;
                    leveller[i].GetComponentInChildren<Text>().text = "" + i;
                }



            }
            else
            {
                // kapalı butonlar sadece kilit sprite ı gözükecek, tıklatamicaksın


                leveller[i].GetComponent<Button>().enabled = false;
                // Locked levels show the black sprite with an empty label, and their Button is
                // disabled so clicks do nothing.
                leveller[i].GetComponent<Image>().sprite = siyah;
                leveller[i].GetComponentInChildren<Text>().text = "";
            }


        }
    }

    /// <summary>
    /// bolum is the level number passed by the clicked button's OnClick setup. It is stored under
    /// "Bolum", and then one branch per level from 1 to 40 writes that level's settings. A value
    /// outside 1 to 40 writes no settings and leaves earlier keys in place, but the scene still
    /// loads.
    /// </summary>
    public void levelButon(int bolum)
    {
        ses.PlayOneShot(buton);
        //KULLANDIGI BOLUM
        PlayerPrefs.SetInt("Bolum", bolum);

        //LEVEL SCROOL KONUMUNU KAYDET
        if (bolum == PlayerPrefs.GetInt("Level"))
        {
            // The scroll position is saved only when the highest unlocked level is chosen, so the
            // list reopens at the player's frontier rather than at replays.
            PlayerPrefs.SetFloat("levelScroll", levelScrool.horizontalNormalizedPosition);
        }

        /***************BOLUMLER*****************/
        if (bolum == 1)
        {
            // Each branch writes the same six integer keys plus "aciklama". Level 1, for example,
            // asks for a target count of 3 with "MermiVar" 1 and a "MermiSayisi" of 10.
            PlayerPrefs.SetInt("GorevTanimi", 0);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 3);
            PlayerPrefs.SetInt("MermiVar", 1);
            PlayerPrefs.SetInt("MermiSayisi", 10);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 2)
        {
            PlayerPrefs.SetInt("GorevTanimi", 0);
            PlayerPrefs.SetInt("iskele", 0);
            // Level 2 is the first with "HeadShot" 1. Every branch that sets "HeadShot" to 1
            // (levels 2, 8, 15, 20, 22, 28, 35 and 40) also sets "MermiVar" to 0.
            PlayerPrefs.SetInt("HeadShot", 1);
            PlayerPrefs.SetInt("LevelHedefSayisi", 1);
            PlayerPrefs.SetInt("MermiVar", 0);
            PlayerPrefs.SetInt("MermiSayisi", 5);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 3)
        {
            // "GorevTanimi" takes the values 0 to 3 across the levels. Level 3 is the first with 1
            // and level 4 the first with 2.
            PlayerPrefs.SetInt("GorevTanimi", 1);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 3);
            PlayerPrefs.SetInt("MermiVar", 1);
            PlayerPrefs.SetInt("MermiSayisi", 10);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 4)
        {
            PlayerPrefs.SetInt("GorevTanimi", 2);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 2);
            PlayerPrefs.SetInt("MermiVar", 1);
            PlayerPrefs.SetInt("MermiSayisi", 5);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 5)
        {
            /*************************ANALYTICS*************************/
            SA.Analytics.Google.Manager.Client.SendEventHit("menu", "ch5", "buton", 0, false);

            // Levels 5, 10, 15, 20 and 30 also send an analytics event before writing their
            // settings. Level 5 is the first to use "GorevTanimi" 3, which each such branch pairs
            // with "MermiVar" 0.
            PlayerPrefs.SetInt("GorevTanimi", 3);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 1);
            PlayerPrefs.SetInt("MermiVar", 0);
            PlayerPrefs.SetInt("MermiSayisi", 5);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 6)
        {
            PlayerPrefs.SetInt("GorevTanimi", 0);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            // Level 6 raises "LevelHedefSayisi" to 15. Later branches push that key as high as 60,
            // at level 39.
            PlayerPrefs.SetInt("LevelHedefSayisi", 15);
            PlayerPrefs.SetInt("MermiVar", 0);
            PlayerPrefs.SetInt("MermiSayisi", 5);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 7)
        {
            PlayerPrefs.SetInt("GorevTanimi", 0);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 3);
            PlayerPrefs.SetInt("MermiVar", 1);
            // Level 7 keeps the level 1 pattern but lowers "MermiSayisi" to 4. That key takes
            // values from 3 to 11 across the branches.
            PlayerPrefs.SetInt("MermiSayisi", 4);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 8)
        {
            PlayerPrefs.SetInt("GorevTanimi", 0);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 1);
            PlayerPrefs.SetInt("LevelHedefSayisi", 3);
            PlayerPrefs.SetInt("MermiVar", 0);
            PlayerPrefs.SetInt("MermiSayisi", 4);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 9)
        {
            PlayerPrefs.SetInt("GorevTanimi", 1);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 3);
            PlayerPrefs.SetInt("MermiVar", 1);
            PlayerPrefs.SetInt("MermiSayisi", 7);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 10)
        {
            /*************************ANALYTICS*************************/
            SA.Analytics.Google.Manager.Client.SendEventHit("menu", "ch10", "buton", 0, false);

            PlayerPrefs.SetInt("GorevTanimi", 2);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 3);
            PlayerPrefs.SetInt("MermiVar", 1);
            PlayerPrefs.SetInt("MermiSayisi", 5);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 11)
        {
            // Level 11 repeats the level 5 pattern ("GorevTanimi" 3, "MermiVar" 0) with a target
            // count of 2.
            PlayerPrefs.SetInt("GorevTanimi", 3);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 2);
            PlayerPrefs.SetInt("MermiVar", 0);
            PlayerPrefs.SetInt("MermiSayisi", 5);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 12)
        {
            PlayerPrefs.SetInt("GorevTanimi", 0);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 20);
            PlayerPrefs.SetInt("MermiVar", 0);
            PlayerPrefs.SetInt("MermiSayisi", 5);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 13)
        {
            PlayerPrefs.SetInt("GorevTanimi", 0);
            // Only levels 13, 26 and 33 set "iskele" to 1 here, the same value WarButon writes.
            // Every other level writes 0.
            PlayerPrefs.SetInt("iskele", 1);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 10);
            PlayerPrefs.SetInt("MermiVar", 0);
            PlayerPrefs.SetInt("MermiSayisi", 5);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 14)
        {
            PlayerPrefs.SetInt("GorevTanimi", 0);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 3);
            PlayerPrefs.SetInt("MermiVar", 1);
            // Level 14 has the lowest "MermiSayisi" so far, 3, with "MermiVar" 1 and a target
            // count of 3.
            PlayerPrefs.SetInt("MermiSayisi", 3);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 15)
        {
            /*************************ANALYTICS*************************/
            SA.Analytics.Google.Manager.Client.SendEventHit("menu", "ch15", "buton", 0, false);

            PlayerPrefs.SetInt("GorevTanimi", 0);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 1);
            PlayerPrefs.SetInt("LevelHedefSayisi", 5);
            PlayerPrefs.SetInt("MermiVar", 0);
            PlayerPrefs.SetInt("MermiSayisi", 3);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 16)
        {
            PlayerPrefs.SetInt("GorevTanimi", 2);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 4);
            PlayerPrefs.SetInt("MermiVar", 1);
            PlayerPrefs.SetInt("MermiSayisi", 5);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 17)
        {
            PlayerPrefs.SetInt("GorevTanimi", 0);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 35);
            PlayerPrefs.SetInt("MermiVar", 0);
            PlayerPrefs.SetInt("MermiSayisi", 5);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 18)
        {
            PlayerPrefs.SetInt("GorevTanimi", 1);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 3);
            PlayerPrefs.SetInt("MermiVar", 1);
            PlayerPrefs.SetInt("MermiSayisi", 3);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 19)
        {
            PlayerPrefs.SetInt("GorevTanimi", 0);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            // Level 19 asks for a target count of 50 with "MermiVar" 0.
            PlayerPrefs.SetInt("LevelHedefSayisi", 50);
            PlayerPrefs.SetInt("MermiVar", 0);
            PlayerPrefs.SetInt("MermiSayisi", 3);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 20)
        {
            /*************************ANALYTICS*************************/
            SA.Analytics.Google.Manager.Client.SendEventHit("menu", "ch20", "buton", 0, false);

            PlayerPrefs.SetInt("GorevTanimi", 0);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 1);
            PlayerPrefs.SetInt("LevelHedefSayisi", 10);
            PlayerPrefs.SetInt("MermiVar", 0);
            PlayerPrefs.SetInt("MermiSayisi", 3);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 21)
        {
            PlayerPrefs.SetInt("GorevTanimi", 0);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 4);
            PlayerPrefs.SetInt("MermiVar", 1);
            PlayerPrefs.SetInt("MermiSayisi", 5);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 22)
        {
            PlayerPrefs.SetInt("GorevTanimi", 0);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 1);
            PlayerPrefs.SetInt("LevelHedefSayisi", 6);
            PlayerPrefs.SetInt("MermiVar", 0);
            PlayerPrefs.SetInt("MermiSayisi", 5);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 23)
        {
            PlayerPrefs.SetInt("GorevTanimi", 1);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 5);
            PlayerPrefs.SetInt("MermiVar", 1);
            // Level 23 pairs "GorevTanimi" 1 with "MermiVar" 1 and a "MermiSayisi" of 10.
            PlayerPrefs.SetInt("MermiSayisi", 10);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 24)
        {
            PlayerPrefs.SetInt("GorevTanimi", 2);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 5);
            PlayerPrefs.SetInt("MermiVar", 1);
            PlayerPrefs.SetInt("MermiSayisi", 8);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 25)
        {
            PlayerPrefs.SetInt("GorevTanimi", 3);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 4);
            PlayerPrefs.SetInt("MermiVar", 0);
            PlayerPrefs.SetInt("MermiSayisi", 8);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 26)
        {
            PlayerPrefs.SetInt("GorevTanimi", 0);
            PlayerPrefs.SetInt("iskele", 1);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 20);
            PlayerPrefs.SetInt("MermiVar", 0);
            PlayerPrefs.SetInt("MermiSayisi", 8);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 27)
        {
            PlayerPrefs.SetInt("GorevTanimi", 0);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 6);
            PlayerPrefs.SetInt("MermiVar", 1);
            PlayerPrefs.SetInt("MermiSayisi", 8);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 28)
        {
            PlayerPrefs.SetInt("GorevTanimi", 0);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 1);
            PlayerPrefs.SetInt("LevelHedefSayisi", 7);
            PlayerPrefs.SetInt("MermiVar", 0);
            PlayerPrefs.SetInt("MermiSayisi", 8);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 29)
        {
            PlayerPrefs.SetInt("GorevTanimi", 1);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 7);
            PlayerPrefs.SetInt("MermiVar", 1);
            // Level 29 uses the highest "MermiSayisi" in the table, 11.
            PlayerPrefs.SetInt("MermiSayisi", 11);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 30)
        {
            /*************************ANALYTICS*************************/
            SA.Analytics.Google.Manager.Client.SendEventHit("menu", "ch30", "buton", 0, false);

            PlayerPrefs.SetInt("GorevTanimi", 2);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 5);
            PlayerPrefs.SetInt("MermiVar", 1);
            PlayerPrefs.SetInt("MermiSayisi", 9);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 31)
        {
            PlayerPrefs.SetInt("GorevTanimi", 3);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 6);
            PlayerPrefs.SetInt("MermiVar", 0);
            PlayerPrefs.SetInt("MermiSayisi", 9);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 32)
        {
            PlayerPrefs.SetInt("GorevTanimi", 0);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 30);
            PlayerPrefs.SetInt("MermiVar", 0);
            PlayerPrefs.SetInt("MermiSayisi", 9);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 33)
        {
            PlayerPrefs.SetInt("GorevTanimi", 0);
            PlayerPrefs.SetInt("iskele", 1);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 25);
            PlayerPrefs.SetInt("MermiVar", 0);
            PlayerPrefs.SetInt("MermiSayisi", 9);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 34)
        {
            PlayerPrefs.SetInt("GorevTanimi", 0);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 5);
            PlayerPrefs.SetInt("MermiVar", 1);
            PlayerPrefs.SetInt("MermiSayisi", 5);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 35)
        {
            PlayerPrefs.SetInt("GorevTanimi", 0);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 1);
            PlayerPrefs.SetInt("LevelHedefSayisi", 9);
            PlayerPrefs.SetInt("MermiVar", 0);
            PlayerPrefs.SetInt("MermiSayisi", 5);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 36)
        {
            PlayerPrefs.SetInt("GorevTanimi", 2);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 4);
            PlayerPrefs.SetInt("MermiVar", 1);
            PlayerPrefs.SetInt("MermiSayisi", 4);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 37)
        {
            PlayerPrefs.SetInt("GorevTanimi", 0);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 30);
            PlayerPrefs.SetInt("MermiVar", 0);
            PlayerPrefs.SetInt("MermiSayisi", 4);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 38)
        {
            PlayerPrefs.SetInt("GorevTanimi", 1);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            PlayerPrefs.SetInt("LevelHedefSayisi", 4);
            PlayerPrefs.SetInt("MermiVar", 1);
            PlayerPrefs.SetInt("MermiSayisi", 4);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 39)
        {
            PlayerPrefs.SetInt("GorevTanimi", 0);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 0);
            // Level 39 has the largest target count in the table, 60.
            PlayerPrefs.SetInt("LevelHedefSayisi", 60);
            PlayerPrefs.SetInt("MermiVar", 0);
            PlayerPrefs.SetInt("MermiSayisi", 4);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }
        else if (bolum == 40)
        {
            PlayerPrefs.SetInt("GorevTanimi", 0);
            PlayerPrefs.SetInt("iskele", 0);
            PlayerPrefs.SetInt("HeadShot", 1);
            // Level 40 is the last branch. It needs Gorevler to hold index 40 and a matching
            // leveller entry for its button.
            PlayerPrefs.SetInt("LevelHedefSayisi", 15);
            PlayerPrefs.SetInt("MermiVar", 0);
            PlayerPrefs.SetInt("MermiSayisi", 4);
            PlayerPrefs.SetString("aciklama", Gorevler[bolum]);
        }


            // Runs after the branch chain whatever bolum is, including values that matched no
            // branch.
            Application.LoadLevel("Game");
        
    }


    /**************************** DIGER PANELLER *****************************/

    public void moregameButon()
    {
        ses.PlayOneShot(buton);
        // Opens the external store search through a market: URI. Whether it resolves depends on
        // the device having an app that handles that scheme.
        Application.OpenURL("market://search?q=pub:example+publisher");
    }

    public void rateButon()
    {
        ses.PlayOneShot(buton);
        // Opens this app's store listing by package id, through the same market: scheme as
        // moregameButon.
        Application.OpenURL("market://details?id=com.examplepublisher.stickmancannonballshootersssssssssssssssss");
    }

    public void twitterButon()
    {
        ses.PlayOneShot(buton);
        // Opens an external web page in the system handler. The menu scene keeps running
        // underneath.
        Application.OpenURL("https://twitter.com/examplestudio");

    }
    public void facebookButon()
    {
        ses.PlayOneShot(buton);
        Application.OpenURL("https://www.facebook.com/examplestudio");

    }


    /*************************************KIŞISEL BUTON KONTROLLER******************************************/
    //KASK
    public void kaskkapatButon()
    {
        // Closes the helmet panel without buying. kaskAlButon and cizgiAlButon close it themselves
        // when a purchase succeeds.
        ses.PlayOneShot(buton);
        kaskpanel.SetActive(false);
    }

    public void armorButon()
    {
        // Also called from Start when "armorac" was set, which is why it plays a click at menu
        // load in that case.
        ses.PlayOneShot(buton);
        kaskpanel.SetActive(true);
    }

    private void KaliciKaskKontrolET()
    {
        // Called from Start and after the permanent-helmet purchase, so the buy button disappears
        // as soon as "kalicikask" becomes 1.
        if (PlayerPrefs.GetInt("kalicikask") == 1)
        {

            kalicikaskAktif.SetActive(true);
            kalicikaskBuy.SetActive(false);


        }
        else
        {

            kalicikaskAktif.SetActive(false);
            kalicikaskBuy.SetActive(true);

        }
    }



    /// <summary>
    /// kaskno 2 is the permanent helmet, costing 10000. Any other number is a one-off helmet
    /// costing 150. Both paths set "kask" to 1, store kaskno in "hangikask", add 1 to "kasktoplam"
    /// and show the bought-armor panel. Too small a balance opens the market instead.
    /// </summary>
    public void kaskAlButon(int kaskno)
    {

        if (kaskno==2)
        {
            //bicak PARA KONTROLLERI
            if (PlayerPrefs.GetInt("para") >= 10000)
            {
                // Example: a balance of 12000 drops to 2000. A balance of 9999 takes the else
                // branch and opens the market with nothing deducted.
                PlayerPrefs.SetInt("para", PlayerPrefs.GetInt("para") - 10000);
                PlayerPrefs.SetInt("kask", 1);
                kaskpanel.SetActive(false);
                PlayerPrefs.SetInt("kalicikask", 1);
                PlayerPrefs.SetInt("hangikask", kaskno);
                // Told about the new helmet state right after "kask" and "hangikask" are written.
                // The call uses the static instance, so an oyunkontrol object must exist when this
                // runs.
                oyunkontrol.instance.kaskkontrol();
                paratext.text = "" + PlayerPrefs.GetInt("para");
                // "kasktoplam" is a running count of helmet purchases. It grows by 1 on either
                // purchase path.
                PlayerPrefs.SetInt("kasktoplam", PlayerPrefs.GetInt("kasktoplam") + 1);
                /*******************************UYARI MESAJI VER*************************/
                armorAlindiUyari_AC();
                KaliciKaskKontrolET();
                ses.PlayOneShot(buton);
            }
            else
            {
                //uyari
                marketAc();
            }
        }
        else
        {

            //bicak PARA KONTROLLERI
            if (PlayerPrefs.GetInt("para") >= 150)
            {

                // A one-off helmet is only sold while no permanent helmet is owned. With
                // "kalicikask" at 1, this branch does nothing at all: no charge, no sound, no
                // panel.
                if (PlayerPrefs.GetInt("kalicikask") == 0)
                {

                    // "kask" at 1 means a helmet is already active, so a second one-off helmet is
                    // refused and only logged. Example: a balance of 200 with "kask" at 0 ends at
                    // 50, with "kask" at 1.
                    if (PlayerPrefs.GetInt("kask") != 1)
                    {

                        PlayerPrefs.SetInt("para", PlayerPrefs.GetInt("para") - 150);
                        PlayerPrefs.SetInt("kask", 1);
                        kaskpanel.SetActive(false);
                        PlayerPrefs.SetInt("hangikask", kaskno);
                        oyunkontrol.instance.kaskkontrol();
                        paratext.text = "" + PlayerPrefs.GetInt("para");
                        PlayerPrefs.SetInt("kasktoplam", PlayerPrefs.GetInt("kasktoplam") + 1);
                        /*******************************UYARI MESAJI VER*************************/
                        armorAlindiUyari_AC();

                        /*************************ANALYTICS*************************/
                        SA.Analytics.Google.Manager.Client.SendEventHit("menu", "armorsatinalim", "buton", 0, false);

                        ses.PlayOneShot(buton);
                    }
                    else
                    {

                        // The refusal is logged to the console only. No panel tells the player.
                        Debug.Log("kask aktif");
                    }

                }

            }
            else
            {
                // Reached only when the balance is under 150. The market panel opens so the player
                // can top up.
                Debug.Log("para yok");
                marketAc();
            }
        }
        
            
    }
   
    //cizgi

    public void cizgiAlButon()
    {
        //bicak PARA KONTROLLERI
        if (PlayerPrefs.GetInt("para") >= 150 && PlayerPrefs.GetInt("cizgi") == 1)
        {
            // A purchase needs a balance of at least 150 and "cizgi" equal to 1. When either
            // condition fails, the market opens. When both hold but "cizgivar" is already 1,
            // nothing happens and nothing is charged.
            if (PlayerPrefs.GetInt("cizgivar") == 0)
            {
                // Deducts 150 and marks the item owned through "cizgivar". It reuses the helmet
                // panel and the bought-armor popup for feedback.
                PlayerPrefs.SetInt("para", PlayerPrefs.GetInt("para") - 150);
                PlayerPrefs.SetInt("cizgivar", 1);
                kaskpanel.SetActive(false);
                paratext.text = "" + PlayerPrefs.GetInt("para");
                /*******************************UYARI MESAJI VER*************************/
                armorAlindiUyari_AC();
                ses.PlayOneShot(buton);
            }

        }
        else
        {
            Debug.Log("para yok");
            marketAc();
        }

    }
    //market
    public void marketAc()
    {
        /*************************ANALYTICS*************************/
        SA.Analytics.Google.Manager.Client.SendEventHit("menu", "iap", "buton", 0, false);
        // Every route into the market, including the shortfall branches of the shop methods, sends
        // this analytics event before the panel opens.
        ses.PlayOneShot(buton);
        marketpanel.SetActive(true);
    }
    public void marketKapt()
    {
        ses.PlayOneShot(buton);
        // Only hides the market panel. The balance text is not refreshed here.
        marketpanel.SetActive(false);
    }

    /************************* SILAH SECIM ****************************/
    public void MenuBicakKontrol()
    {
        // Redraws the whole knife grid from PlayerPrefs each time it is called: from Start, after
        // a selection and when the weapons panel opens. The fill bar reflects "spearFill" as last
        // stored.
        spearFill.fillAmount = PlayerPrefs.GetFloat("spearFill");

        //yeni silah gostergesi
        if (PlayerPrefs.GetInt("newSpears") == 1)
        {
            // "newSpears" at 1 shows the new-weapon badge. SpearsAcButon clears the key and calls
            // this method again, so the badge hides once the panel is viewed.
            newSpears.SetActive(true);
        }
        else
        {
            newSpears.SetActive(false);
        }
        /***********/
        //Bicak_1
        if (PlayerPrefs.GetInt("Bicaks_1") == 0)
        {
            // Not owned: the knife's Button is disabled so it cannot be selected, the buy object
            // is shown and the select marker is hidden.
            Bicak_1_Aktif.GetComponent<Button>().enabled = false;
            Bicak_1_Buy.SetActive(true);
            Bicak_1_Sec.SetActive(false);

        }
        else
        {
            Bicak_1_Buy.SetActive(false);
            // Owned: the buy object is hidden and the Button is enabled either way. Only the
            // select marker depends on whether "AktifBicak2" names this knife.
            if (PlayerPrefs.GetInt("AktifBicak2") == 1)
            {
                Bicak_1_Aktif.GetComponent<Button>().enabled = true;
                Bicak_1_Sec.SetActive(true);
            }
            else
            {
                Bicak_1_Aktif.GetComponent<Button>().enabled = true;
                Bicak_1_Sec.SetActive(false);
            }

        }
        //Bicak_2
        if (PlayerPrefs.GetInt("Bicaks_2") == 0)
        {
            // Knife 2 repeats the same three-state pattern, keyed by "Bicaks_2" and the value 2 of
            // "AktifBicak2". The blocks for knives 3 to 18 differ only in those numbers.
            Bicak_2_Aktif.GetComponent<Button>().enabled = false;
            Bicak_2_Buy.SetActive(true);
            Bicak_2_Sec.SetActive(false);

        }
        else
        {
            Bicak_2_Buy.SetActive(false);
            // Because "AktifBicak2" holds a single number, at most one _Sec marker among owned
            // knives is shown after a redraw.
            if (PlayerPrefs.GetInt("AktifBicak2") == 2)
            {
                Bicak_2_Aktif.GetComponent<Button>().enabled = true;
                Bicak_2_Sec.SetActive(true);
            }
            else
            {
                Bicak_2_Aktif.GetComponent<Button>().enabled = true;
                Bicak_2_Sec.SetActive(false);
            }

        }
        //Bicak_3
        if (PlayerPrefs.GetInt("Bicaks_3") == 0)
        {
            Bicak_3_Aktif.GetComponent<Button>().enabled = false;
            Bicak_3_Buy.SetActive(true);
            Bicak_3_Sec.SetActive(false);

        }
        else
        {
            Bicak_3_Buy.SetActive(false);
            if (PlayerPrefs.GetInt("AktifBicak2") == 3)
            {
                Bicak_3_Aktif.GetComponent<Button>().enabled = true;
                Bicak_3_Sec.SetActive(true);
            }
            else
            {
                Bicak_3_Aktif.GetComponent<Button>().enabled = true;
                Bicak_3_Sec.SetActive(false);
            }

        }
        //Bicak_4
        if (PlayerPrefs.GetInt("Bicaks_4") == 0)
        {
            Bicak_4_Aktif.GetComponent<Button>().enabled = false;
            Bicak_4_Buy.SetActive(true);
            Bicak_4_Sec.SetActive(false);

        }
        else
        {
            Bicak_4_Buy.SetActive(false);
            if (PlayerPrefs.GetInt("AktifBicak2") == 4)
            {
                Bicak_4_Aktif.GetComponent<Button>().enabled = true;
                Bicak_4_Sec.SetActive(true);
            }
            else
            {
                Bicak_4_Aktif.GetComponent<Button>().enabled = true;
                Bicak_4_Sec.SetActive(false);
            }

        }
        //Bicak_5
        if (PlayerPrefs.GetInt("Bicaks_5") == 0)
        {
            Bicak_5_Aktif.GetComponent<Button>().enabled = false;
            Bicak_5_Buy.SetActive(true);
            Bicak_5_Sec.SetActive(false);

        }
        else
        {
            Bicak_5_Buy.SetActive(false);
            if (PlayerPrefs.GetInt("AktifBicak2") == 5)
            {
                Bicak_5_Aktif.GetComponent<Button>().enabled = true;
                Bicak_5_Sec.SetActive(true);
            }
            else
            {
                Bicak_5_Aktif.GetComponent<Button>().enabled = true;
                Bicak_5_Sec.SetActive(false);
            }

        }
        //Bicak_6
        if (PlayerPrefs.GetInt("Bicaks_6") == 0)
        {
            Bicak_6_Aktif.GetComponent<Button>().enabled = false;
            Bicak_6_Buy.SetActive(true);
            Bicak_6_Sec.SetActive(false);

        }
        else
        {
            Bicak_6_Buy.SetActive(false);
            if (PlayerPrefs.GetInt("AktifBicak2") == 6)
            {
                Bicak_6_Aktif.GetComponent<Button>().enabled = true;
                Bicak_6_Sec.SetActive(true);
            }
            else
            {
                Bicak_6_Aktif.GetComponent<Button>().enabled = true;
                Bicak_6_Sec.SetActive(false);
            }

        }
        //Bicak_7
        if (PlayerPrefs.GetInt("Bicaks_7") == 0)
        {
            Bicak_7_Aktif.GetComponent<Button>().enabled = false;
            Bicak_7_Buy.SetActive(true);
            Bicak_7_Sec.SetActive(false);

        }
        else
        {
            Bicak_7_Buy.SetActive(false);
            if (PlayerPrefs.GetInt("AktifBicak2") == 7)
            {
                Bicak_7_Aktif.GetComponent<Button>().enabled = true;
                Bicak_7_Sec.SetActive(true);
            }
            else
            {
                Bicak_7_Aktif.GetComponent<Button>().enabled = true;
                Bicak_7_Sec.SetActive(false);
            }

        }
        //Bicak_8
        if (PlayerPrefs.GetInt("Bicaks_8") == 0)
        {
            Bicak_8_Aktif.GetComponent<Button>().enabled = false;
            Bicak_8_Buy.SetActive(true);
            Bicak_8_Sec.SetActive(false);

        }
        else
        {
            Bicak_8_Buy.SetActive(false);
            if (PlayerPrefs.GetInt("AktifBicak2") == 8)
            {
                Bicak_8_Aktif.GetComponent<Button>().enabled = true;
                Bicak_8_Sec.SetActive(true);
            }
            else
            {
                Bicak_8_Aktif.GetComponent<Button>().enabled = true;
                Bicak_8_Sec.SetActive(false);
            }

        }
        //Bicak_9
        if (PlayerPrefs.GetInt("Bicaks_9") == 0)
        {
            Bicak_9_Aktif.GetComponent<Button>().enabled = false;
            Bicak_9_Buy.SetActive(true);
            Bicak_9_Sec.SetActive(false);

        }
        else
        {
            Bicak_9_Buy.SetActive(false);
            if (PlayerPrefs.GetInt("AktifBicak2") == 9)
            {
                Bicak_9_Aktif.GetComponent<Button>().enabled = true;
                Bicak_9_Sec.SetActive(true);
            }
            else
            {
                Bicak_9_Aktif.GetComponent<Button>().enabled = true;
                Bicak_9_Sec.SetActive(false);
            }

        }
        //Bicak_10
        if (PlayerPrefs.GetInt("Bicaks_10") == 0)
        {
            Bicak_10_Aktif.GetComponent<Button>().enabled = false;
            Bicak_10_Buy.SetActive(true);
            Bicak_10_Sec.SetActive(false);

        }
        else
        {
            Bicak_10_Buy.SetActive(false);
            if (PlayerPrefs.GetInt("AktifBicak2") == 10)
            {
                Bicak_10_Aktif.GetComponent<Button>().enabled = true;
                Bicak_10_Sec.SetActive(true);
            }
            else
            {
                Bicak_10_Aktif.GetComponent<Button>().enabled = true;
                Bicak_10_Sec.SetActive(false);
            }

        }
        //Bicak_11
        if (PlayerPrefs.GetInt("Bicaks_11") == 0)
        {
            Bicak_11_Aktif.GetComponent<Button>().enabled = false;
            Bicak_11_Buy.SetActive(true);
            Bicak_11_Sec.SetActive(false);

        }
        else
        {
            Bicak_11_Buy.SetActive(false);
            if (PlayerPrefs.GetInt("AktifBicak2") == 11)
            {
                Bicak_11_Aktif.GetComponent<Button>().enabled = true;
                Bicak_11_Sec.SetActive(true);
            }
            else
            {
                Bicak_11_Aktif.GetComponent<Button>().enabled = true;
                Bicak_11_Sec.SetActive(false);
            }

        }
        //Bicak_12
        if (PlayerPrefs.GetInt("Bicaks_12") == 0)
        {
            Bicak_12_Aktif.GetComponent<Button>().enabled = false;
            Bicak_12_Buy.SetActive(true);
            Bicak_12_Sec.SetActive(false);

        }
        else
        {
            Bicak_12_Buy.SetActive(false);
            if (PlayerPrefs.GetInt("AktifBicak2") == 12)
            {
                Bicak_12_Aktif.GetComponent<Button>().enabled = true;
                Bicak_12_Sec.SetActive(true);
            }
            else
            {
                Bicak_12_Aktif.GetComponent<Button>().enabled = true;
                Bicak_12_Sec.SetActive(false);
            }

        }
        //Bicak_13
        if (PlayerPrefs.GetInt("Bicaks_13") == 0)
        {
            Bicak_13_Aktif.GetComponent<Button>().enabled = false;
            Bicak_13_Buy.SetActive(true);
            Bicak_13_Sec.SetActive(false);

        }
        else
        {
            Bicak_13_Buy.SetActive(false);
            if (PlayerPrefs.GetInt("AktifBicak2") == 13)
            {
                Bicak_13_Aktif.GetComponent<Button>().enabled = true;
                Bicak_13_Sec.SetActive(true);
            }
            else
            {
                Bicak_13_Aktif.GetComponent<Button>().enabled = true;
                Bicak_13_Sec.SetActive(false);
            }

        }
        //Bicak_14
        if (PlayerPrefs.GetInt("Bicaks_14") == 0)
        {
            Bicak_14_Aktif.GetComponent<Button>().enabled = false;
            Bicak_14_Buy.SetActive(true);
            Bicak_14_Sec.SetActive(false);

        }
        else
        {
            Bicak_14_Buy.SetActive(false);
            if (PlayerPrefs.GetInt("AktifBicak2") == 14)
            {
                Bicak_14_Aktif.GetComponent<Button>().enabled = true;
                Bicak_14_Sec.SetActive(true);
            }
            else
            {
                Bicak_14_Aktif.GetComponent<Button>().enabled = true;
                Bicak_14_Sec.SetActive(false);
            }

        }
        //Bicak_15
        if (PlayerPrefs.GetInt("Bicaks_15") == 0)
        {
            Bicak_15_Aktif.GetComponent<Button>().enabled = false;
            Bicak_15_Buy.SetActive(true);
            Bicak_15_Sec.SetActive(false);

        }
        else
        {
            Bicak_15_Buy.SetActive(false);
            if (PlayerPrefs.GetInt("AktifBicak2") == 15)
            {
                Bicak_15_Aktif.GetComponent<Button>().enabled = true;
                Bicak_15_Sec.SetActive(true);
            }
            else
            {
                Bicak_15_Aktif.GetComponent<Button>().enabled = true;
                Bicak_15_Sec.SetActive(false);
            }

        }
        //Bicak_16
        if (PlayerPrefs.GetInt("Bicaks_16") == 0)
        {
            Bicak_16_Aktif.GetComponent<Button>().enabled = false;
            Bicak_16_Buy.SetActive(true);
            Bicak_16_Sec.SetActive(false);

        }
        else
        {
            Bicak_16_Buy.SetActive(false);
            if (PlayerPrefs.GetInt("AktifBicak2") == 16)
            {
                Bicak_16_Aktif.GetComponent<Button>().enabled = true;
                Bicak_16_Sec.SetActive(true);
            }
            else
            {
                Bicak_16_Aktif.GetComponent<Button>().enabled = true;
                Bicak_16_Sec.SetActive(false);
            }

        }
        //Bicak_17
        if (PlayerPrefs.GetInt("Bicaks_17") == 0)
        {
            Bicak_17_Aktif.GetComponent<Button>().enabled = false;
            Bicak_17_Buy.SetActive(true);
            Bicak_17_Sec.SetActive(false);

        }
        else
        {
            Bicak_17_Buy.SetActive(false);
            if (PlayerPrefs.GetInt("AktifBicak2") == 17)
            {
                Bicak_17_Aktif.GetComponent<Button>().enabled = true;
                Bicak_17_Sec.SetActive(true);
            }
            else
            {
                Bicak_17_Aktif.GetComponent<Button>().enabled = true;
                Bicak_17_Sec.SetActive(false);
            }

        }
        //Bicak_18
        if (PlayerPrefs.GetInt("Bicaks_18") == 0)
        {
            // Knife 18 is the last block. Nothing loops over the knives, so a new knife needs its
            // own field triple and its own block here.
            Bicak_18_Aktif.GetComponent<Button>().enabled = false;
            Bicak_18_Buy.SetActive(true);
            Bicak_18_Sec.SetActive(false);

        }
        else
        {
            Bicak_18_Buy.SetActive(false);
            if (PlayerPrefs.GetInt("AktifBicak2") == 18)
            {
                Bicak_18_Aktif.GetComponent<Button>().enabled = true;
                Bicak_18_Sec.SetActive(true);
            }
            else
            {
                Bicak_18_Aktif.GetComponent<Button>().enabled = true;
                Bicak_18_Sec.SetActive(false);
            }

        }

    }


    public void BicakSatinAlButon(int hangisi)
    {
    }

    public void BicakSecButon(int hangiBicak)
    {

        // No ownership check is made here. The disabled Button on unowned knives, set by
        // MenuBicakKontrol, is what keeps them from being chosen through the UI.
        PlayerPrefs.SetInt("AktifBicak2", hangiBicak);
        ses.PlayOneShot(buton);
        // The grid is redrawn first so the select marker moves, and then KnifeController is told
        // to switch to the knife just stored in "AktifBicak2".
        MenuBicakKontrol();
        KnifeController.BicakDegis();
        /*************************ANALYTICS*************************/
        SA.Analytics.Google.Manager.Client.SendEventHit("menu", "silahdegisim", "buton", 0, false);

    }





    /***************************** STATS *********************************/

    void Stats()
    {
        // The overall play count is the sum of the three per-mode counters, all 0 when missing.
        int opGenel = PlayerPrefs.GetInt("deathmatchOynama") + PlayerPrefs.GetInt("warOynama") + PlayerPrefs.GetInt("challengeOynama");
        int yuzdeTemp1 = PlayerPrefs.GetInt("genelOldurulen") * 100;
        // Adding 1 to the divisor avoids dividing by zero when nothing has been thrown. Integer
        // division truncates: 7 kills from 19 throws gives 700 / 20 = 35, shown as "% 35".
        int yuzdeTemp2 = PlayerPrefs.GetInt("genelAtilan") + 1;
        int per = yuzdeTemp1 / yuzdeTemp2;


        genelOynama.text = "" + opGenel;
        deathmatchOynama.text = "" + PlayerPrefs.GetInt("deathmatchOynama");
        warOynama.text = "" + PlayerPrefs.GetInt("warOynama");
        challengeOynama.text = "" + PlayerPrefs.GetInt("challengeOynama");

        genelOlunen.text = "" + PlayerPrefs.GetInt("genelOlunen");
        genelAtilan.text = "" + PlayerPrefs.GetInt("genelAtilan");
        genelOldurulen.text = "" + PlayerPrefs.GetInt("genelOldurulen");
        // The percentage is computed once in Start. It only updates the next time the menu scene
        // loads.
        genelYuzde.text = "% " + per;
    }
    public void StatsAc()
    {
        ses.PlayOneShot(buton);
        // StatsPanel shows values computed earlier by Stats. Opening it does not recompute them.
        StatsPanel.SetActive(true);
    }
    public void StatsKapat()
    {
        ses.PlayOneShot(buton);
        StatsPanel.SetActive(false);
    }





    /*****************************Ses acma kapama*****************************/

	public void SesAcKapat()
	{
		// Flips "Ses" between 0 (sound on) and 1 (muted). It updates the global listener volume
		// and the button sprite together, so Start restores the same state next time.
		if (PlayerPrefs.GetInt ("Ses") == 0) 
		{
			PlayerPrefs.SetInt ("Ses", 1);
			// The click clip is not played here. On the mute path it would be silent anyway, since
			// the volume drops to 0 first.
			AudioListener.volume = 0;
			sesButon.sprite = sesKapali;


		}
		else 
		{
			PlayerPrefs.SetInt ("Ses", 0);
			AudioListener.volume = 1;
			sesButon.sprite = sesAcik;


		}
	}
    //SilahSec
    public void SpearsAcButon()
    {
        ses.PlayOneShot(buton);
        // Clears the new-weapon flag before redrawing, so MenuBicakKontrol hides the badge in the
        // same call.
        PlayerPrefs.SetInt("newSpears", 0);
        MenuBicakKontrol();
        SpearsPanel.SetActive(true);
    }
    public void SpearsAcKapat()
    {
        ses.PlayOneShot(buton);
        // Only hides the weapons panel. Knife state was already stored when a knife was selected.
        SpearsPanel.SetActive(false);

    }

    /*********************AÇIKLAMALAR************************/
    public void SpearsAciklamaButon(int deger)
    {
        // deger must be a valid index into both silahAcikamasi and silah, or the lookup throws
        // before the panel opens.
        ses.PlayOneShot(buton);
        SilahAciklamasiText.text = "" + silahAcikamasi[deger];
        silahLogosu.sprite = silah[deger];
        SpearsAciklamaPanel.SetActive(true);
    }
    public void SpearsAciklamaKapatButon()
    {
        // Only hides the description panel. The text and logo keep their last values until the
        // next SpearsAciklamaButon call.
        ses.PlayOneShot(buton);
        SpearsAciklamaPanel.SetActive(false);
    }


    /**********************************ARMOR ALINDI UYARI TEXTI*******************************************/

    private void armorAlindiUyari_AC()
    {
        // Plays no click itself. Its callers, kaskAlButon and cizgiAlButon, play it right after.
        ArmorAlindiPanel.SetActive(true);
    }

    public void armorAlindiUyari_KAPAT()
    {
        // The user closes the bought-armor popup with this handler. No stored state changes.
        ses.PlayOneShot(buton);
        ArmorAlindiPanel.SetActive(false);
    }


    /******************* UPDATE **********************************/
    // Update is called once per frame
    void Update()
    {
        // Runs every frame and follows the physical device only between the two landscape
        // orientations. Portrait, face-up and unknown readings leave Screen.orientation as it was.
        if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft)
		{

            Screen.orientation = ScreenOrientation.LandscapeLeft;

        }
        else if (Input.deviceOrientation == DeviceOrientation.LandscapeRight)
        {
            Screen.orientation = ScreenOrientation.LandscapeRight;
        }
    }


    /****************************TEMP HOLD *******************************************/

    public void OnPointerDown(int a)
    {
        // Stores the pressed index and schedules OnLongPress after holdTime seconds (1 by
        // default). Invoke runs on scaled time, so it depends on the timeScale reset in Start.
        // Invoke finds the method by its string name, so renaming OnLongPress would stop it being
        // called.
        longint = a;
        Debug.Log("BASILDI");
        Invoke("OnLongPress", holdTime);
    }

    public void OnPointerUp()
    {
        // Releasing before holdTime cancels the pending call, so a short tap never opens the
        // description. CancelInvoke by name cancels every pending OnLongPress, including ones
        // scheduled by repeated presses.
        CancelInvoke("OnLongPress");
        Debug.Log("KALDIRILDI");
    }


    public void OnPointerExit()
    {
        // Dragging off the button counts as a release: the pending long press is dropped the same
        // way as in OnPointerUp.
        Debug.Log("EXIT");
        CancelInvoke("OnLongPress");
    }


    private void OnLongPress()
    {
        // Reached only when the pointer stayed down for holdTime without an up or exit event. It
        // reuses the description panel with the index captured in longint.
        SpearsAciklamaButon(longint);
        Debug.Log("LONG PRESS OLDU"+longint);
    }


}
