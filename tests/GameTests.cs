/*
 * Plays whole rounds starting from the Menu scene. Menu buttons start a mode, Vur delivers hits,
 * Ates presses and releases the pointer, and Run lets seconds pass. After that the test checks
 * counters, texts, panels and stored preferences. Objects are reached by scene path or name
 * through Obje, Yazi, Acik and Resim, and PlayerPrefs are seeded before loading to pick the mode
 * or unlocks.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Sahne
{
	/// <summary>
	/// Read anew on each use, since replaying or reloading a scene can bring a new controller
	/// instance.
	/// </summary>
	static oyunkontrol Oyun => oyunkontrol.instance;

	static void Deathmatch()
	{
		Yukle("Menu");
		menu.instance.deathMatchButon();
		Run(0.1f);
	}

	static void Challenge(int bolum)
	{
		Yukle("Menu");
		menu.instance.LevelModuButonu();
		menu.instance.levelButon(bolum);
		Run(0.1f);
	}

	/// <summary>
	/// Delivers a collision with zero relative velocity. If no object named diger exists, one with
	/// that name and tag is made and left in the scene. The default Top is what the tests use for a
	/// player's shot.
	/// </summary>
	static void Vur(string path, string diger = "Top") =>
		Obje(path).SendMessage("OnCollisionEnter2D", new Collision2D(Obje(diger) ?? new GameObject(diger) { tag = diger }, Vector2.zero));

	/// <summary>
	/// Presses on one frame and releases on the next, so each call fires at most once and takes
	/// 0.04 seconds.
	/// </summary>
	static void Ates(float x, float y)
	{
		Input.mousePosition = new Vector3(x, y, 0);
		Input.SetMouseButton(true);
		Run(0.02f);
		Input.SetMouseButton(false);
		Run(0.02f);
	}

	/// <summary>
	/// Live enemy components, skipping any on an object tagged Player.
	/// </summary>
	static enemy[] Dusmanlar() => Object.FindObjectsOfType(typeof(enemy)).Cast<enemy>().Where(e => e.canli && e.gameObject.tag != "Player").ToArray();

	[Fact]
	public void DeathmatchKillsCountHeadShotsPayAStreakAndTheDeadPlayerEndsTheRound()
	{
		PlayerPrefs.SetInt("best", 1);
		Deathmatch();
		Run(3);
		var top = Obje("dusmanmermi(Clone)");
		Assert.True(top.GetComponent<Rigidbody2D>().velocity.x < 0);

		Vur("enemy(Clone)/adam/govde");
		Assert.Equal("1", Yazi("vurulansayitext"));
		Assert.Empty(Dusmanlar());
		Run(3.1f);
		Vur("enemy(Clone)/adam/kafa");
		Assert.True(Acik("headShotpanel"));
		Assert.Equal("2x", Yazi("headShotTextSayisi"));
		Run(3.1f);
		Vur("enemy(Clone)/adam/kafa");
		Assert.Equal("3x", Yazi("headShotTextSayisi"));
		// Coins are one per kill plus the streak number on each head shot: 1 for the body kill,
		// then 1 + 2, then 1 + 3, giving 8.
		Assert.Equal("8", Yazi("para"));
		Run(3.1f);
		// A body kill breaks the streak, so the next head shot is 2x again. The round's coins come
		// to 5 kills plus 2, 3 and 2.
		Vur("enemy(Clone)/adam/govde");
		Run(3.1f);
		Vur("enemy(Clone)/adam/kafa");
		Assert.Equal("2x", Yazi("headShotTextSayisi"));

		// The player hit opens the second-chance panel, which closes unanswered after 6.2 seconds
		// and ends the round. The final panel shows 5 as both score and best, beating the stored
		// 1.
		Vur("player/adam/govde");
		Assert.True(Acik("devamPanel"));
		Run(6.2f);
		Assert.False(Acik("devamPanel"));
		Assert.False(Obje("player/adam").GetComponent<Animator>().enabled);
		Assert.True(Acik("player/fakeCanon"));
		Assert.False(Oyun.oyunaktif);
		Run(2.1f);
		Assert.True(Acik("finalPanel"));
		Assert.Equal("5", Yazi("puantext"));
		Assert.Equal("5", Yazi("bestpuantext"));
		Assert.Equal(5 + 2 + 3 + 2, PlayerPrefs.GetInt("para"));
		Assert.Equal(1, PlayerPrefs.GetInt("genelOlunen"));
	}

	[Fact]
	public void WarArchersWalkToTheirTargetAndAKilledOneIsReplacedAtItsPlace()
	{
		// Level 20 unlocks war. Each archer starts beyond x = 19 and stands on row y = 3 * posne.
		PlayerPrefs.SetInt("Level", 20);
		Yukle("Menu");
		menu.instance.WarButon();
		Run(0.1f);
		var okcular = Dusmanlar();
		Assert.Equal(3, okcular.Length);
		Assert.All(okcular, o => Assert.True(o.okcu && o.transform.position.x > 19));
		Run(6);
		Assert.All(okcular, o => Assert.InRange(o.transform.position.x, 10, 14));
		Assert.All(okcular, o => Assert.Equal(3 * o.posne, o.transform.position.y));

		var olen = okcular[1];
		// Killing an archer through its canondetect child brings exactly one replacement on the
		// same row, again starting beyond x = 19.
		Hit(olen.GetComponentInChildren<canondetect>().gameObject, "Top");
		Run(0.04f);
		var yeni = Dusmanlar().Except(okcular).Single();
		Assert.Equal(olen.posne, yeni.posne);
		Assert.True(yeni.transform.position.x > 19);
		Assert.Equal(3 * olen.posne, yeni.transform.position.y);

		Oyun.fail1();
		Run(2.1f);
		// One kill is stored as bestwar, while best stays unset.
		Assert.Equal(1, PlayerPrefs.GetInt("bestwar"));
		Assert.Equal(0, PlayerPrefs.GetInt("best"));
	}

	[Fact]
	public void EnemyChallengeCountsTheTargetAndAWinOnTheNewestLevelUnlocksTheNextAndPays25()
	{
		Challenge(1);
		Assert.True(Acik("aciklamaPanel"));
		Assert.Equal("3", Yazi("targetText"));
		Assert.Equal("10", Yazi("MermiSayisiText"));
		Oyun.AciklamaPanelKapat();
		Assert.False(Acik("aciklamaPanel"));
		foreach (var kalan in new[] { "2", "1", "0" })
		{
			Run(3.1f);
			Vur("enemy(Clone)/adam/govde");
			Assert.Equal(kalan, Yazi("targetText"));
		}
		Run(2.1f);
		Assert.Equal("you win", Yazi("levelFinalText"));
		Assert.True(Acik("nextbuton"));
		// Winning the newest level raises Level to 2 and pays 25 on top of a coin per kill.
		// Replaying level 1 afterwards pays only the 3 kill coins.
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		Assert.Equal(3 + 25, PlayerPrefs.GetInt("para"));

		Challenge(1);
		Oyun.AciklamaPanelKapat();
		for (int i = 0; i < 3; i++)
		{
			Run(3.1f);
			Vur("enemy(Clone)/adam/govde");
		}
		Run(2.1f);
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		Assert.Equal(28 + 3, PlayerPrefs.GetInt("para"));
	}

	[Fact]
	public void ParachutistChallengeFailsWhenALiveOneLands()
	{
		Challenge(3);
		Assert.True(Acik("parasutcuzemin"));
		Oyun.AciklamaPanelKapat();
		Run(0.1f);
		Vur("enemyParasutcu(Clone)/adam/govde");
		Assert.Equal("2", Yazi("targetText"));
		// The first landing reported is expected not to end the round. Once a single live
		// parachutist remains, the next landing does.
		Vur("parasutcuzemin", "enemyParasutcu(Clone)");
		Assert.True(Oyun.oyunaktif);
		Run(2.1f);
		Assert.Single(Dusmanlar());
		Vur("parasutcuzemin", "enemyParasutcu(Clone)");
		Assert.False(Oyun.oyunaktif);
		Run(2.1f);
		Assert.Equal("you fail", Yazi("levelFinalText"));
	}

	[Fact]
	public void BirdChallengeIsWonByHittingItsBirds()
	{
		Challenge(4);
		Oyun.AciklamaPanelKapat();
		Run(0.1f);
		var ilk = Obje("kus(Clone)");
		Vur("kus(Clone)");
		Run(3);
		Assert.NotSame(ilk, Obje("kus(Clone)"));
		Vur("kus(Clone)");
		Assert.Equal("0", Yazi("targetText"));
		Run(2.1f);
		Assert.Equal("you win", Yazi("levelFinalText"));
	}

	[Fact]
	public void GiantWalksToTheWallDiesWhenShotAndFailsTheLevelAtTheWall()
	{
		Challenge(5);
		Assert.True(Acik("devcollider"));
		Oyun.AciklamaPanelKapat();
		Run(1);
		var dev = Obje("dev(Clone)");
		var x = dev.transform.position.x;
		Run(1);
		Assert.True(dev.transform.position.x < x);
		Vur("dev(Clone)");
		// Two hits on the giant count once and stop its animation. In level 11 the giant touching
		// devcollider fails the level.
		Vur("dev(Clone)");
		Assert.Equal(1, Oyun.vurulansayi);
		Assert.False(dev.GetComponentInChildren<Animator>().enabled);
		Run(2.1f);
		Assert.Equal("you win", Yazi("levelFinalText"));
		Run(3);
		Assert.False(dev);

		Challenge(11);
		Oyun.AciklamaPanelKapat();
		Run(0.1f);
		Vur("dev(Clone)", "devcollider");
		Assert.False(Oyun.oyunaktif);
		Run(2.1f);
		Assert.Equal("you fail", Yazi("levelFinalText"));
	}

	[Fact]
	public void HeadShotChallengeCountsOnlyHeadShots()
	{
		Challenge(2);
		Oyun.AciklamaPanelKapat();
		Run(1.1f);
		// A body kill leaves the head-shot target at 1; only the head shot brings it to 0 and adds
		// to toplamHeadShot.
		Vur("enemy(Clone)/adam/govde");
		Assert.Equal("1", Yazi("targetText"));
		Run(3.1f);
		Vur("enemy(Clone)/adam/kafa");
		Assert.Equal("0", Yazi("targetText"));
		Run(2.1f);
		Assert.Equal("you win", Yazi("levelFinalText"));
		Assert.Equal(1, PlayerPrefs.GetInt("toplamHeadShot"));
	}

	[Fact]
	public void ShotsAreCountedAndTheLevelFailsWhenTheyRunOut()
	{
		Challenge(14);
		Assert.True(Acik("MermiSayisiPanel"));
		Oyun.AciklamaPanelKapat();
		Run(1.1f);
		// Level 14 allows three shots. A fourth fired with none left is counted neither in
		// genelAtilanMermiSayisi nor in statsAtilan.
		Ates(0, 0);
		Assert.Equal("2", Yazi("MermiSayisiText"));
		Ates(0, 0);
		Ates(0, 0);
		Assert.Equal("0", Yazi("MermiSayisiText"));
		Assert.True(Oyun.mermiBitti);
		Ates(0, 0);
		Assert.Equal(3, Oyun.genelAtilanMermiSayisi);
		Run(3.1f);
		Assert.Equal("you fail", Yazi("levelFinalText"));
		Assert.Equal("3", Yazi("statsAtilan"));
	}

	[Fact]
	public void SecondChanceContinuesAfterTheVideoAndTheNextHitKills()
	{
		Deathmatch();
		Vur("player/adam/govde");
		// The second chance pauses with timeScale 0, yet its countdown still falls from 5 to 3
		// over 2.1 seconds of Run.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("5", Yazi("gerisayimText"));
		Run(2.1f);
		Assert.Equal("3", Yazi("gerisayimText"));
		// A finished video resumes the round once, and the next player hit ends it without the
		// panel.
		Oyun.FinalVideoizle();
		Assert.Equal(1, Time.timeScale);
		Assert.False(Acik("devamPanel"));
		Run(5);
		Assert.True(Oyun.oyunaktif);
		Assert.True(Obje("player/adam").GetComponent<Animator>().enabled);
		Vur("player/adam/govde");
		Assert.False(Oyun.oyunaktif);
		Assert.False(Acik("devamPanel"));

		Deathmatch();
		Vur("player/adam/govde");
		// The result field is static, so Skipped holds for the calls that follow: the panel closes
		// and the round ends with time running.
		UnityEngine.Advertisements.Advertisement.result = UnityEngine.Advertisements.ShowResult.Skipped;
		Oyun.FinalVideoizle();
		Assert.Equal(1, Time.timeScale);
		Assert.False(Acik("devamPanel"));
		Assert.False(Oyun.oyunaktif);

		Deathmatch();
		Vur("player/adam/govde");
		Oyun.HomeButon();
		Run(0.04f);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void HelmetsTakeOneHit()
	{
		PlayerPrefs.SetInt("kask", 1);
		PlayerPrefs.SetInt("hangikask", 1);
		Deathmatch();
		// A helmet absorbs the first head hit: it disappears, kask is cleared and play goes on.
		// The second head hit opens the panel.
		Assert.True(Acik("player/adam/kask1"));
		Vur("player/adam/kafa");
		Assert.False(Acik("player/adam/kask1"));
		Assert.Equal(0, PlayerPrefs.GetInt("kask"));
		Assert.True(Oyun.oyunaktif);
		Assert.False(Acik("devamPanel"));
		Vur("player/adam/kafa");
		Assert.True(Acik("devamPanel"));

		Deathmatch();
		for (int i = 1; i <= 31; i++) { Oyun.EnemyYukle(); Run(0.02f); }
		var dusman = Obje("enemy(Clone)").GetComponent<enemy>();
		Assert.True(dusman.DusmanKask && dusman.kask.activeSelf);
		var top = new GameObject("top") { tag = "Top" };
		Obje("enemy(Clone)/adam/kafa").SendMessage("OnCollisionEnter2D", new Collision2D(top, Vector2.zero));
		Run(0.02f);
		// A shot on a helmeted enemy's head is destroyed and knocks off the helmet, but neither
		// kills nor counts as a head shot.
		Assert.False(top);
		Assert.False(dusman.kask.activeSelf);
		Assert.True(dusman.canli);
		Assert.Equal(0, PlayerPrefs.GetInt("toplamHeadShot"));
		Vur("enemy(Clone)/adam/kafa");
		Assert.False(dusman.canli);
		Assert.Equal(1, PlayerPrefs.GetInt("toplamHeadShot"));
	}

	[Fact]
	public void FinalAndPausePanelsLeadWhereTheirButtonsSay()
	{
		Deathmatch();
		var final = finalkontrol.instance;
		final.pauseButoon();
		Assert.True(Acik("pausePanel"));
		Assert.Equal(0, Time.timeScale);
		final.backButon();
		Assert.False(Acik("pausePanel"));
		Assert.Equal(1, Time.timeScale);
		final.replayButoon();
		Run(0.04f);
		Assert.NotSame(final, finalkontrol.instance);
		Assert.Equal(1, Application.loadedLevel);

		Vur("enemy(Clone)/adam/govde");
		// Cikti captures printed output, so the ad at round end shows up. With reklamaktif set, no
		// ad line appears.
		var cikti = Cikti(() => { Oyun.fail1(); Run(2.1f); });
		Assert.Contains("[ad] video", cikti);
		Assert.Equal(1, PlayerPrefs.GetInt("para"));
		// The rewarded video adds one coin and returns to the menu, whose notice shows +1.
		finalkontrol.instance.ShowRewardedVideo();
		Assert.Equal(2, PlayerPrefs.GetInt("para"));
		Run(0.04f);
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(Acik("videizlendipanel"));
		Assert.Equal("+1", Yazi("videokazanilanpara"));

		PlayerPrefs.SetInt("reklamaktif", 1);
		Deathmatch();
		Assert.DoesNotContain("[ad]", Cikti(() => { Oyun.fail1(); Run(2.1f); }));
		finalkontrol.instance.ArmorButon();
		Run(0.04f);
		Assert.True(Acik("kaskpanel"));

		Challenge(1);
		finalkontrol.instance.nexButon();
		Run(0.04f);
		Assert.True(Acik("levelarea"));
		Deathmatch();
		finalkontrol.instance.menuButon();
		Run(0.04f);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void PlayersShotFliesTowardThePointerWithTheChosenWeapon()
	{
		PlayerPrefs.SetInt("AktifBicak2", 4);
		Deathmatch();
		Ates(-4, 8);
		var mermi = Obje("mermi4(Clone)");
		// The expected velocity is the pointer (-4, 8) minus (-10, 0). AktifBicak2 = 4 selects the
		// mermi4 shot.
		Near(new Vector3(6, 8, 0), mermi.GetComponent<Rigidbody2D>().velocity);
		Assert.Equal(1, Oyun.genelAtilanMermiSayisi);

		Challenge(1);
		Ates(2, 4);
		// Nothing fires until the description panel closes; after that one shot drops the count
		// from 10 to 9.
		Assert.Null(Obje("mermi4(Clone)"));
		Oyun.AciklamaPanelKapat();
		Run(1.1f);
		Ates(2, 4);
		Assert.NotNull(Obje("mermi4(Clone)"));
		Assert.Equal("9", Yazi("MermiSayisiText"));
	}

	[Fact]
	public void EnemyWavesComeSingleThenInPairsThenMovingThenHelmeted()
	{
		Deathmatch();
		var cikan = new int[41];
		cikan[0] = Dusmanlar().Length;
		for (int i = 1; i <= 40; i++)
		{
			var once = Dusmanlar().Length;
			Oyun.EnemyYukle();
			Run(0.02f);
			cikan[i] = Dusmanlar().Length - once;
			var yeni = Obje("enemy(Clone)").GetComponent<enemy>();
			if (i == 16) Assert.NotNull(yeni.GetComponent<move>());
			if (i == 31) Assert.True(yeni.DusmanKask);
			if (i == 36) Assert.False(yeni.DusmanKask || yeni.GetComponent<move>());
		}
		// cikan[i] is how many live enemies call i adds, so a 2 followed by 0 is a pair on one
		// call and none on the next. Calls 16 to 21 bring moving enemies, 31 to 35 bring helmeted
		// ones, and plain pairs return from 36.
		Assert.Equal("1111111111" + "202020" + "111111" + "202020202" + "11111" + "20202", string.Concat(cikan));
		Assert.Null(Obje("enemy(Clone)").GetComponent<move>());
	}

	[Fact]
	public void WarKillsUnlockWeaponsAndTheFinalShowsTheNewest()
	{
		PlayerPrefs.SetInt("Level", 20);
		Yukle("Menu");
		var dolu = PlayerPrefs.GetFloat("spearFill");
		menu.instance.WarButon();
		Run(0.1f);
		Oyun.vurulansayi = 100;
		Oyun.fail1();
		Run(2.1f);
		// With 100 war kills, weapons 4, 11, 13 and 14 unlock but 12 does not, spearFill grows
		// fivefold, and the notice shows weapon 14.
		Assert.Equal(new[] { 1, 1, 1, 1, 0 }, new[] { 4, 11, 13, 14, 12 }.Select(n => PlayerPrefs.GetInt("Bicaks_" + n)));
		Assert.Equal(dolu * 5, PlayerPrefs.GetFloat("spearFill"), 4);
		Assert.True(Acik("GorevUyariPaneli"));
		Assert.Equal("silah14", Resim("uyariLogo"));
		Assert.Equal("Gorev14", Yazi("GorevAciklamaText"));
		finalkontrol.instance.GorevUyarisiKapat();
		Assert.False(Acik("GorevUyariPaneli"));
		finalkontrol.instance.menuButon();
		Run(0.04f);
		Assert.True(Acik("newSpears"));
	}
}
