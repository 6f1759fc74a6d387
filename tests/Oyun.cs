/*
 * Base classes for tests that share static engine state, which is why test parallelization is
 * turned off. Each test starts from a reset scene registry, engine, saved prefs and ad result.
 * Tests then advance time, send collisions, load scenes, inspect objects and capture console
 * output.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the engine stand-in as a host would: frames, hits and a clean start for each test.
public abstract class Oyun
{
	protected Oyun()
	{
		Scenes.Register();
		Engine.Clear();
		PlayerPrefs.DeleteAll();
		UnityEngine.Advertisements.Advertisement.result = UnityEngine.Advertisements.ShowResult.Finished;
	}

	protected static void Run(float seconds)
	{
		// Runs fixed 0.02-second frames; subtracting 0.01 absorbs float error, so Run(0.04f) runs
		// exactly two frames.
		for (int i = 0; i < seconds * 50 - 0.01f; i++) Engine.RunFrame(0.02f);
	}

	protected static void Hit(GameObject target, string tag, float speed = 0)
	{
		// The collider is a new object with the given tag, moving along x at speed.
		target.SendMessage("OnCollisionEnter2D", new Collision2D(new GameObject(tag) { tag = tag }, new Vector2(speed, 0)));
	}

	protected static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True((expected - actual).magnitude < 0.01f, $"expected {expected}, got {actual}");
	}
}

// A test through the example's scenes, as the program loads them.
public abstract class Sahne : Oyun
{
	protected static void Yukle(string sahne)
	{
		Application.LoadLevel(sahne);
		Run(0.04f);
	}

	protected static GameObject Obje(string path) => Engine.Find(path);
	protected static bool Acik(string path) => Engine.Find(path).activeSelf;
	protected static string Yazi(string path) => Engine.Find(path).GetComponent<UnityEngine.UI.Text>().text;
	protected static string Resim(string path) => Engine.Find(path).GetComponent<UnityEngine.UI.Image>().sprite.name;

	protected static string Cikti(System.Action action)
	{
		var eski = System.Console.Out;
		var yazici = new System.IO.StringWriter();
		System.Console.SetOut(yazici);
		// The finally block restores the console even if the action throws.
		try { action(); } finally { System.Console.SetOut(eski); }
		return yazici.ToString();
	}
}
