using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the engine stand-in as a host would: frames, hits and a clean start for each test.
public abstract class Oyun
{
	protected Oyun()
	{
		Engine.Clear();
		PlayerPrefs.DeleteAll();
	}

	protected static void Run(float seconds)
	{
		for (int i = 0; i < seconds * 50 - 0.01f; i++) Engine.RunFrame(0.02f);
	}

	protected static void Hit(GameObject target, string tag, float speed = 0)
	{
		target.SendMessage("OnCollisionEnter2D", new Collision2D(new GameObject(tag) { tag = tag }, new Vector2(speed, 0)));
	}

	protected static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True((expected - actual).magnitude < 0.01f, $"expected {expected}, got {actual}");
	}
}
