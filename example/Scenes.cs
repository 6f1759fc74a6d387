/*
 * Builds the Menu and Game scenes in code: Register adds both build functions to the engine once,
 * and the engine runs one of them when its scene loads. Each builder makes a camera, stickmen
 * through Adam and the controller scripts, and sets particular fields by hand. It then calls
 * Doldur to fill every object field that is still empty. Objects passed to Engine.Prefab leave the
 * scene and serve only as originals for Instantiate. Hand-set fields must come before Doldur, and
 * code that uses the filled objects must come after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The two scenes as Unity would load them: every object field a script reads holds an object
// named after the field (arrays: name and index); texts and sprites are blank placeholders.
public static class Scenes
{
	/// <summary>
	/// Array lengths for Doldur, keyed by field name alone whatever the script; an array that is
	/// not listed gets 3 elements.
	/// </summary>
	static readonly Dictionary<string, int> boy = new Dictionary<string, int>
	{
		["leveller"] = 41, ["Gorevler"] = 41, ["silah"] = 19, ["silahAcikamasi"] = 19, ["Gorev"] = 19,
		["kask"] = 3, ["OkcuPos"] = 4, ["posMin"] = 4, ["posMax"] = 4,
	};
	/// <summary>
	/// Makes a second Register call add no duplicate scenes.
	/// </summary>
	static bool kayitli;

	public static void Register()
	{
		if (kayitli) return;
		kayitli = true;
		Engine.AddScene("Menu", Menu);
		Engine.AddScene("Game", Game);
	}

	static void Menu()
	{
		Kamera();
		var m = new GameObject("menu").AddComponent<menu>();
		m.gameObject.AddComponent<AudioSource>();
		m.ToplamSilahSayisi = 18;
		var player = Adam("player", true);
		m.player = player;
		m.cannon = player.GetComponent<CannonController>();
		m.KnifeController = player.AddComponent<BicakKontrol>();
		// Knives bicak0 to bicak18; BicakKontrol keeps only the one at the AktifBicak2 index
		// active.
		m.KnifeController.bicaklar = Enumerable.Range(0, 19).Select(i => Cocuk("bicak" + i, player)).ToArray();
		Doldur(m, null);
		// The first of the 41 leveller objects gets no Button, Image or Text.
		foreach (var l in m.leveller.Skip(1))
		{
			l.AddComponent<Button>();
			l.AddComponent<Image>();
			Cocuk("Text", l).AddComponent<Text>();
		}
		// Each public field ending in _Aktif must hold the GameObject that Doldur has just made.
		foreach (var f in typeof(menu).GetFields().Where(f => f.Name.EndsWith("_Aktif")))
			((GameObject)f.GetValue(m)).AddComponent<Button>();
		Doldur(new GameObject("develop").AddComponent<develop>(), null);
		var ok = new GameObject("oyunkontrol").AddComponent<oyunkontrol>();
		ok.burasiMenu = true;
		ok.kask = Kasklar(player);
		ok.playerStck = player.GetComponentInChildren<PlayerAnimatorControl>();
		Doldur(ok, null);
	}

	static void Game()
	{
		Kamera();
		var bg = new GameObject("bg").AddComponent<bgRenk>();
		bg.gameObject.AddComponent<SpriteRenderer>();
		bg.renk = new[] { new Color(0.5f, 0.8f, 1), new Color(1, 0.8f, 0.5f) };
		var player = Adam("player", true);
		// Children move with the root, so the whole stickman shifts to x = -10.
		player.transform.position = new Vector3(-10, 0, 0);
		var final = new GameObject("finalkontrol").AddComponent<finalkontrol>();
		final.gameObject.AddComponent<AudioSource>();
		Doldur(final, null);
		var ok = new GameObject("oyunkontrol").AddComponent<oyunkontrol>();
		ok.kask = Kasklar(player);
		ok.playerStck = player.GetComponentInChildren<PlayerAnimatorControl>();
		ok.enemy = Engine.Prefab(Adam("enemy", false));
		ok.enemyokcu = Engine.Prefab(Adam("enemyokcu", false));
		// Only the enemyokcu template has okcu set, and each Instantiate copy carries it over.
		ok.enemyokcu.GetComponent<enemy>().okcu = true;
		ok.enemyParasutcu = Engine.Prefab(Adam("enemyParasutcu", false));
		ok.enemyParasutcu.AddComponent<Donduryanlara>();
		ok.kus = new GameObject("kus");
		var kus = ok.kus.AddComponent<kus>();
		kus.speed = 0.02f;
		kus.derece = 1;
		kus.gonder = -0.05f;
		ok.kus.AddComponent<Rigidbody2D>();
		Cocuk("govde", ok.kus).AddComponent<Animator>();
		// Comes after the child is added, because Prefab only removes the objects in the hierarchy
		// at that moment.
		Engine.Prefab(ok.kus);
		ok.dev = new GameObject("dev");
		ok.dev.AddComponent<devkontrol>();
		Cocuk("govde", ok.dev).AddComponent<Animator>();
		Engine.Prefab(ok.dev);
		// Comes after enemy, kus and dev are set so that they stay; OkcuPos, posMin and posMax get
		// 4 entries each from boy.
		Doldur(ok, null);
		for (int i = 0; i < 4; i++)
		{
			// For i = 2: OkcuPos (20, 6), posMin (10, 6), posMax (14, 6).
			ok.OkcuPos[i].position = new Vector3(20, 3 * i, 0);
			ok.posMin[i].position = new Vector3(10, 3 * i, 0);
			ok.posMax[i].position = new Vector3(14, 3 * i, 0);
		}
		for (int i = 0; i < ok.pos.Length; i++) ok.pos[i].position = new Vector3(8 + 2 * i, 3 * i, 0);
		for (int i = 0; i < ok.devPos.Length; i++) ok.devPos[i].position = new Vector3(20, 3 * i, 0);
		// devkontrol walks toward this object and fails the level if it touches it while alive.
		ok.devcollider.transform.position = new Vector3(-8, 0, 0);
		ok.parasutcuzemin.AddComponent<parasutzemin>();
	}

	static void Kamera() => new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();

	// A stickman: root (enemy, CannonController) > adam (Animator, PlayerAnimatorControl) > govde, kafa.
	static GameObject Adam(string ad, bool player)
	{
		var root = new GameObject(ad);
		var e = root.AddComponent<enemy>();
		var top = root.AddComponent<CannonController>();
		var adam = Cocuk("adam", root);
		e.stickmanAnimator = adam.AddComponent<Animator>();
		var kontrol = adam.AddComponent<PlayerAnimatorControl>();
		kontrol.root = root;
		kontrol.Player = player;
		foreach (var parca in new[] { "govde", "kafa" })
		{
			var p = Cocuk(parca, adam);
			var detect = p.AddComponent<canondetect>();
			detect.root = adam;
			detect.kafa = parca == "kafa";
			Doldur(p.AddComponent<HurtSound>(), p.transform);
		}
		if (player)
		{
			root.tag = "Player";
			root.AddComponent<ply>();
			top.playermi = true;
			// One template for each AktifBicak2 value from 0 to 18, the index CannonController
			// fires by.
			top.mermi = Enumerable.Range(0, 19).Select(i => Mermi("mermi" + i)).ToArray();
			Cocuk("kask1", adam);
			Cocuk("kask2", adam);
		}
		else
		{
			top.mermi = new[] { Mermi("dusmanmermi") };
		}
		// Children of root follow it, and CannonController.At reads canon's position as the
		// muzzle.
		Doldur(e, root.transform);
		return root;
	}

	static GameObject[] Kasklar(GameObject player) =>
		new[] { new GameObject("kask0"), Engine.Find(player.name + "/adam/kask1"), Engine.Find(player.name + "/adam/kask2") };

	static GameObject Mermi(string ad)
	{
		// devkontrol counts a hit only from objects tagged Top.
		var m = new GameObject(ad) { tag = "Top" };
		m.AddComponent<Rigidbody2D>();
		m.AddComponent<VelocityRotator>();
		m.AddComponent<destroy>().time = 5;
		return Engine.Prefab(m);
	}

	static GameObject Cocuk(string ad, GameObject parent)
	{
		var go = new GameObject(ad);
		go.transform.position = parent.transform.position;
		go.transform.parent = parent.transform;
		return go;
	}

	// Fills each empty object field of a script with an object named after the field.
	static void Doldur(MonoBehaviour b, Transform altina)
	{
		foreach (var f in b.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
		{
			if ((!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) || f.GetValue(b) != null) continue;
			var t = f.FieldType;
			if (t.IsArray && (t.GetElementType() == typeof(string) || typeof(UnityEngine.Object).IsAssignableFrom(t.GetElementType())))
			{
				var a = Array.CreateInstance(t.GetElementType(), boy.TryGetValue(f.Name, out var n) ? n : 3);
				for (int i = 0; i < a.Length; i++) a.SetValue(Yeni(t.GetElementType(), f.Name + i, altina), i);
				f.SetValue(b, a);
			}
			else if (typeof(UnityEngine.Object).IsAssignableFrom(t))
				f.SetValue(b, Yeni(t, f.Name, altina));
		}
	}

	/// <summary>
	/// Strings return the name itself, and Sprite and AudioClip return bare objects (the clip is
	/// 0.5 s long). Anything else gets a new GameObject, placed under altina when one is given, and
	/// returns that object, its transform, or a new component of type t added through reflection.
	/// </summary>
	static object Yeni(Type t, string ad, Transform altina)
	{
		if (t == typeof(string)) return ad;
		if (t == typeof(Sprite)) return new Sprite { name = ad };
		if (t == typeof(AudioClip)) return new AudioClip { name = ad, length = 0.5f };
		var go = altina ? Cocuk(ad, altina.gameObject) : new GameObject(ad);
		if (t == typeof(GameObject)) return go;
		if (t == typeof(Transform)) return go.transform;
		return typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(go, null);
	}
}
