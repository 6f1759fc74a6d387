/*
 * Loads the Menu scene over chosen PlayerPrefs, then calls menu and develop methods directly. Each
 * test checks which panels open, what texts and sprites show, and which prefs change. Preferences
 * are seeded before Yukle because the menu is expected to read them on load, and several one-shot
 * flags are expected back at 0 once read.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Sahne
{
	static menu Menu => menu.instance;

	[Fact]
	public void FirstRunSetsDefaultsAndLocksWar()
	{
		// With no prefs, the defaults are written on load. The kill percentage reads % 0 when no
		// shot has been fired.
		Yukle("Menu");
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
		Assert.Equal(1, PlayerPrefs.GetInt("AktifBicak2"));
		Assert.Equal(1, PlayerPrefs.GetInt("Bicaks_1"));
		Assert.Equal(1f / 18, PlayerPrefs.GetFloat("spearFill"), 5);
		Assert.Equal("0", Yazi("paratext"));
		Assert.Equal("0", Yazi("bestpuantext"));
		Assert.False(Acik("warAktif"));
		Assert.True(Acik("warKapali"));
		Assert.Equal("sesAcik", Resim("sesButon"));
		Assert.True(Acik("noadspasifbuton"));
		Assert.True(Acik("anamenuNoads"));
		Assert.Equal("% 0", Yazi("genelYuzde"));
		Assert.True(Acik("player/bicak1"));
		Assert.False(Acik("kaskpanel") || Acik("videizlendipanel") || Acik("levelarea"));
		Screen.orientation = ScreenOrientation.Portrait;
		Input.deviceOrientation = DeviceOrientation.LandscapeLeft;
		Run(0.02f);
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
	}

	[Fact]
	public void ReturningFlagsOpenTheirPanels()
	{
		// Level 20 unlocks war and Ses 1 means muted. armorac, videoizlendi and levelpanel each
		// open one panel and are cleared once read.
		PlayerPrefs.SetInt("Level", 20);
		PlayerPrefs.SetInt("para", 500);
		PlayerPrefs.SetInt("best", 42);
		PlayerPrefs.SetInt("reklamaktif", 1);
		PlayerPrefs.SetInt("Ses", 1);
		PlayerPrefs.SetInt("armorac", 1);
		PlayerPrefs.SetInt("videoizlendi", 1);
		PlayerPrefs.SetInt("videoparasi", 40);
		PlayerPrefs.SetInt("levelpanel", 1);
		Yukle("Menu");
		Assert.True(Acik("warAktif"));
		Assert.Equal("500", Yazi("paratext"));
		Assert.Equal("42", Yazi("bestpuantext"));
		Assert.True(Acik("noadsaktifbuton"));
		Assert.Equal("sesKapali", Resim("sesButon"));
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Acik("kaskpanel"));
		Assert.True(Acik("videizlendipanel"));
		Assert.Equal("+40", Yazi("videokazanilanpara"));
		Assert.True(Acik("levelarea"));
		Assert.False(Acik("player"));
		Assert.Equal(0, PlayerPrefs.GetInt("armorac") + PlayerPrefs.GetInt("videoizlendi") + PlayerPrefs.GetInt("levelpanel"));
	}

	[Fact]
	public void DeathmatchAndWarLoadTheGameWithTheirMode()
	{
		Yukle("Menu");
		Menu.playButon();
		Assert.True(Acik("modsecimpanel"));
		Menu.modSecimKapt();
		Assert.False(Acik("modsecimpanel"));
		Menu.warUyariAc();
		Assert.True(Acik("WarUyariPanel"));
		Menu.warUyariKapat();
		Assert.False(Acik("WarUyariPanel"));

		Menu.deathMatchButon();
		Run(0.04f);
		Assert.Equal(1, Application.loadedLevel);
		// Deathmatch stores iskele and Levelmi as 0; war sets iskele so the game scene shows it.
		Assert.Equal(0, PlayerPrefs.GetInt("iskele") + PlayerPrefs.GetInt("Levelmi"));
		Assert.False(Acik("iskele"));

		PlayerPrefs.SetInt("Level", 20);
		Yukle("Menu");
		Menu.WarButon();
		Run(0.04f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("iskele"));
		Assert.True(Acik("iskele"));
	}

	[Fact]
	public void ChallengeButtonsFollowTheLevelAndLoadTheirTask()
	{
		PlayerPrefs.SetInt("Level", 3);
		Yukle("Menu");
		Menu.LevelModuButonu();
		Assert.Equal(1, PlayerPrefs.GetInt("Levelmi"));
		Assert.True(Acik("levelarea"));
		Assert.False(Acik("anaekran"));
		// With Level 3, earlier levels show kirmizi and the current one turuncu with its number.
		// Later ones show siyah with no text and a disabled button.
		Assert.Equal("kirmizi", Resim("leveller2"));
		Assert.Equal("turuncu", Resim("leveller3"));
		Assert.Equal("3", Yazi("leveller3/Text"));
		Assert.Equal("siyah", Resim("leveller4"));
		Assert.Equal("", Yazi("leveller4/Text"));
		Assert.True(Obje("leveller3").GetComponent<Button>().enabled);
		Assert.False(Obje("leveller4").GetComponent<Button>().enabled);
		Menu.LevelModuKapat();
		Assert.False(Acik("levelarea"));
		Assert.True(Acik("modsecimpanel"));

		Menu.LevelModuButonu();
		Menu.levelButon(2);
		// levelButon(2) stores the chosen level and its task before loading: HeadShot 1 with a
		// target of 1.
		Assert.Equal(2, PlayerPrefs.GetInt("Bolum"));
		Assert.Equal(1, PlayerPrefs.GetInt("HeadShot"));
		Assert.Equal(1, PlayerPrefs.GetInt("LevelHedefSayisi"));
		Run(0.04f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Acik("aciklamaPanel"));
		Assert.Equal("Gorevler2", Yazi("aciklamatext"));
		Assert.Equal("challenge 2", Yazi("aciklamabaslik"));
	}

	[Fact]
	public void HelmetForOneRoundCosts150AndShowsOnThePlayer()
	{
		PlayerPrefs.SetInt("para", 100);
		Yukle("Menu");
		Menu.armorButon();
		Assert.True(Acik("kaskpanel"));
		// Helmet 1 costs 150. With 100 coins the market opens and nothing is charged; with 200 it
		// leaves 50. Buying again while kask is set charges nothing.
		Menu.kaskAlButon(1);
		Assert.True(Acik("marketpanel"));
		Assert.Equal(100, PlayerPrefs.GetInt("para"));

		PlayerPrefs.SetInt("para", 200);
		Menu.kaskAlButon(1);
		Assert.Equal(50, PlayerPrefs.GetInt("para"));
		Assert.Equal("50", Yazi("paratext"));
		Assert.Equal(1, PlayerPrefs.GetInt("kask"));
		Assert.True(Acik("player/adam/kask1"));
		Assert.True(Acik("ArmorAlindiPanel"));
		Assert.False(Acik("kaskpanel"));
		PlayerPrefs.SetInt("para", 200);
		Menu.kaskAlButon(1);
		Assert.Equal(200, PlayerPrefs.GetInt("para"));

		Menu.cizgiAlButon();
		// cizgiAlButon leaves cizgivar at 0 here, with 200 coins.
		Assert.Equal(0, PlayerPrefs.GetInt("cizgivar"));
	}

	[Fact]
	public void PermanentHelmetCosts10000AndStaysForEveryRound()
	{
		PlayerPrefs.SetInt("para", 9999);
		Yukle("Menu");
		// Helmet 2 costs 10000: 9999 is refused and 10500 leaves 500. Each later menu load sets
		// kask back to 1.
		Menu.kaskAlButon(2);
		Assert.True(Acik("marketpanel"));
		Assert.True(Acik("kalicikaskBuy"));
		PlayerPrefs.SetInt("para", 10500);
		Menu.kaskAlButon(2);
		Assert.Equal(500, PlayerPrefs.GetInt("para"));
		Assert.True(Acik("player/adam/kask2"));
		Assert.True(Acik("kalicikaskAktif"));
		Assert.False(Acik("kalicikaskBuy"));

		PlayerPrefs.SetInt("kask", 0);
		Yukle("Menu");
		Assert.Equal(1, PlayerPrefs.GetInt("kask"));
		Assert.True(Acik("player/adam/kask2"));
	}

	[Fact]
	public void MarketAndPurchaseResultPanels()
	{
		Yukle("Menu");
		Menu.marketAc();
		Assert.True(Acik("marketpanel"));
		Menu.marketKapt();
		Assert.False(Acik("marketpanel"));
		Menu.marketAc();
		PlayerPrefs.SetInt("para", 777);
		PlayerPrefs.SetInt("reklamaktif", 1);
		PlayerPrefs.SetString("satinalimText", "no ads");
		// satinalim_parakontrolet reads para, reklamaktif and satinalimText back from prefs. The
		// money text, the no-ads buttons and the result panel follow them, and the market closes.
		Menu.satinalim_parakontrolet();
		Assert.Equal("777", Yazi("paratext"));
		Assert.True(Acik("noadsaktifbuton"));
		Assert.False(Acik("anamenuNoads"));
		Assert.False(Acik("marketpanel"));
		Assert.True(Acik("satinalimyapildipanel"));
		Assert.Equal("no ads", Yazi("satinalimTexti"));
		Menu.satinalimyapildiPanelKapat();
		Assert.False(Acik("satinalimyapildipanel"));
		Menu.satinalimHataPanelAc();
		Assert.True(Acik("satinalimhataPanel"));
		Menu.satinalimHataPanelKapat();
		Assert.False(Acik("satinalimhataPanel"));
	}

	[Fact]
	public void UnlockedWeaponCanBeChosenAndShowsOnThePlayer()
	{
		PlayerPrefs.SetInt("Bicaks_4", 1);
		PlayerPrefs.SetInt("newSpears", 1);
		Yukle("Menu");
		Menu.SpearsAcButon();
		Assert.True(Acik("SpearsPanel"));
		Assert.Equal(0, PlayerPrefs.GetInt("newSpears"));
		// An unlocked weapon enables its Aktif button and hides Buy; a locked one does the
		// reverse.
		Assert.True(Obje("Bicak_4_Aktif").GetComponent<Button>().enabled);
		Assert.False(Acik("Bicak_4_Buy"));
		Assert.False(Obje("Bicak_5_Aktif").GetComponent<Button>().enabled);
		Assert.True(Acik("Bicak_5_Buy"));

		// Choosing a weapon stores it in AktifBicak2 and moves both the selection mark and the
		// weapon shown on the player.
		Menu.BicakSecButon(4);
		Assert.Equal(4, PlayerPrefs.GetInt("AktifBicak2"));
		Assert.True(Acik("Bicak_4_Sec"));
		Assert.False(Acik("Bicak_1_Sec"));
		Assert.True(Acik("player/bicak4"));
		Assert.False(Acik("player/bicak1"));
		Menu.SpearsAcKapat();
		Assert.False(Acik("SpearsPanel"));
	}

	[Fact]
	public void LongPressShowsTheWeaponDescriptionAndAShortOneDoesNot()
	{
		Yukle("Menu");
		// Half a second of pressing, ended by release or by exit, shows nothing. Holding for 1.1
		// seconds shows that weapon's description, so the threshold lies between the two.
		Menu.OnPointerDown(5);
		Run(0.5f);
		Menu.OnPointerUp();
		Run(1);
		Menu.OnPointerDown(5);
		Run(0.5f);
		Menu.OnPointerExit();
		Run(1);
		Assert.False(Acik("SpearsAciklamaPanel"));
		Menu.OnPointerDown(4);
		Run(1.1f);
		Assert.True(Acik("SpearsAciklamaPanel"));
		Assert.Equal("silahAcikamasi4", Yazi("SilahAciklamasiText"));
		Assert.Equal("silah4", Resim("silahLogosu"));
		Menu.SpearsAciklamaKapatButon();
		Assert.False(Acik("SpearsAciklamaPanel"));
	}

	[Fact]
	public void StatsAddUpTheRounds()
	{
		PlayerPrefs.SetInt("deathmatchOynama", 2);
		PlayerPrefs.SetInt("warOynama", 1);
		PlayerPrefs.SetInt("challengeOynama", 3);
		PlayerPrefs.SetInt("genelOldurulen", 30);
		PlayerPrefs.SetInt("genelAtilan", 59);
		Yukle("Menu");
		// Rounds add up to 2 + 1 + 3 = 6. 30 kills from 59 shots is 50.8 percent, shown as % 50,
		// so the fraction is dropped.
		Assert.Equal("6", Yazi("genelOynama"));
		Assert.Equal("% 50", Yazi("genelYuzde"));
		Menu.StatsAc();
		Assert.True(Acik("StatsPanel"));
		Menu.StatsKapat();
		Assert.False(Acik("StatsPanel"));
	}

	[Fact]
	public void SoundToggleSwitchesVolumeAndIcon()
	{
		Yukle("Menu");
		Menu.SesAcKapat();
		// The first toggle sets Ses to 1, volume to 0 and the icon to sesKapali; the second
		// restores volume and icon.
		Assert.Equal(1, PlayerPrefs.GetInt("Ses"));
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("sesKapali", Resim("sesButon"));
		Menu.SesAcKapat();
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("sesAcik", Resim("sesButon"));
	}

	[Fact]
	public void LinksOpenTheirAddresses()
	{
		Yukle("Menu");
		// Each link button is checked by the start of the address it prints.
		Assert.Contains("[url] market://search", Cikti(Menu.moregameButon));
		Assert.Contains("[url] market://details", Cikti(Menu.rateButon));
		Assert.Contains("[url] https://twitter.com/", Cikti(Menu.twitterButon));
		Assert.Contains("[url] https://www.facebook.com/", Cikti(Menu.facebookButon));
	}

	[Fact]
	public void VideoRewardNoticeShowsTheCoins()
	{
		Yukle("Menu");
		PlayerPrefs.SetInt("videoparasi", 12);
		Menu.videizlendiUyariAc();
		Assert.True(Acik("videizlendipanel"));
		Assert.Equal("+12", Yazi("videokazanilanpara"));
		Menu.videizlendiUyariKapat();
		Assert.False(Acik("videizlendipanel"));
	}

	[Fact]
	public void DeveloperPanelOpensAfter21TapsAndEachButtonWorks()
	{
		Yukle("Menu");
		var dev = Object.FindObjectOfType(typeof(develop)) as develop;
		// Twenty taps do nothing; the 21st opens the panel.
		for (int i = 0; i < 20; i++) dev.DevelopButon();
		Assert.False(Acik("kontrolPaneli"));
		dev.DevelopButon();
		Assert.True(Acik("kontrolPaneli"));

		dev.levelleriAc();
		Assert.Equal(100, PlayerPrefs.GetInt("Level"));
		dev.levelleriKapat();
		// Siradakileveliac gives 2 here, so levelleriKapat is expected to take Level back from 100
		// to 1.
		dev.Siradakileveliac();
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		dev.parasetle();
		Assert.Equal(99999999, PlayerPrefs.GetInt("para"));
		dev.reklamKapat();
		Assert.Equal(1, PlayerPrefs.GetInt("reklamaktif"));
		dev.reklamAC();
		Assert.Equal(0, PlayerPrefs.GetInt("reklamaktif"));

		dev.kapat();
		Assert.False(Acik("kontrolPaneli"));
		Run(0.04f);
		Assert.Equal("99999999", Yazi("paratext"));
		var eski = Obje("menu");
		(Object.FindObjectOfType(typeof(develop)) as develop).Reset();
		// Reset is expected to wipe prefs and reload the menu. The old menu object is gone, and
		// money and Level are back to first-run values.
		Run(0.04f);
		Assert.False(eski);
		Assert.Equal("0", Yazi("paratext"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
	}
}
