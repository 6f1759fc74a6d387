/*
 * Tests single game components on bare objects. Each test builds objects with Add, sets the public
 * fields the component reads, advances play with Run, and inspects positions, rotations, played
 * sounds, joints and counters. Hit delivers a collision to an object, given the name of what
 * strikes it and optionally a number.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ComponentTests : Oyun
{
	/// <summary>
	/// Makes a new object with the given name carrying one fresh T, and returns the component so
	/// its fields can be set at once.
	/// </summary>
	static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	[Fact]
	public void KusFliesTurnsAndFallsWhenHitByAShot()
	{
		var kontrol = new GameObject("oyunkontrol");
		kontrol.SetActive(false);
		// The hit bird is expected to update oyunkontrol.instance, so both static instances are
		// set here on one inactive object. The three Text fields are the ones the assertions read.
		oyunkontrol.instance = kontrol.AddComponent<oyunkontrol>();
		oyunkontrol.instance.vurulansayitext = Add<Text>("vurulansayitext");
		oyunkontrol.instance.para = Add<Text>("para");
		oyunkontrol.instance.targetText = Add<Text>("targetText");
		finalkontrol.instance = kontrol.AddComponent<finalkontrol>();
		var kus = Add<kus>("kus");
		kus.speed = 1;
		kus.derece = 1;
		kus.gameObject.AddComponent<Rigidbody2D>();
		var kanat = Add<Animator>("kanat");
		kanat.transform.parent = kus.transform;

		Run(1);
		var tepe = kus.transform.position.y;
		// With speed and derece of 1, the bird is expected near y = 50 after one second, then 20
		// to 26 lower half a second later.
		Assert.InRange(tepe, 49, 51);
		Run(0.5f);
		var y = kus.transform.position.y;
		Assert.InRange(y, tepe - 26, tepe - 20);

		// An Obstacle hit leaves it alive and only Top kills it. After that it stops moving, is
		// counted once, gets a Dynamic body and a disabled wing Animator, and is gone 4.1 seconds
		// later.
		Hit(kus.gameObject, "Obstacle");
		Assert.True(kus.canli);
		Hit(kus.gameObject, "Top");
		Run(1);
		Assert.Equal(y, kus.transform.position.y);
		Assert.Equal(1, oyunkontrol.instance.vurulansayi);
		Assert.Equal("1", oyunkontrol.instance.vurulansayitext.text);
		Assert.Equal(RigidbodyType2D.Dynamic, kus.GetComponent<Rigidbody2D>().bodyType);
		Assert.False(kanat.enabled);
		Run(4.1f);
		Assert.False(kus.gameObject);
	}

	[Fact]
	public void BgRenkPaintsTheBackgroundOneOfItsColours()
	{
		var bg = Add<bgRenk>("bg");
		bg.renk = new[] { new Color(1, 0, 0), new Color(0, 0, 1) };
		var rend = bg.gameObject.AddComponent<SpriteRenderer>();
		Run(0.02f);
		Assert.Contains(rend.color, bg.renk);
	}

	[Fact]
	public void DondurTurnsItsObjectEveryFrame()
	{
		var d = Add<dondur>("pervane");
		d.pos = new Vector3(0, 0, 10);
		Run(0.18f);
		// The expected quarter turn, carrying the x axis onto y, is 90 degrees, nine times pos.z.
		Near(new Vector3(0, 1, 0), d.transform.rotation * new Vector3(1, 0, 0));
	}

	[Fact]
	public void DestroyRemovesItsObjectAfterItsTime()
	{
		var d = Add<destroy>("mermi");
		d.time = 1;
		Run(0.9f);
		Assert.True(d.gameObject);
		Run(0.2f);
		Assert.False(d.gameObject);
	}

	[Fact]
	public void VelocityRotatorPointsAlongTheVelocity()
	{
		var v = Add<VelocityRotator>("mermi");
		var rigid = v.gameObject.AddComponent<Rigidbody2D>();
		rigid.velocity = new Vector2(0, 2);
		Run(0.02f);
		// Only the direction of the velocity matters: (0, 2) points the x axis up and (-3, 0)
		// points it left.
		Near(new Vector3(0, 1, 0), v.transform.rotation * new Vector3(1, 0, 0));
		rigid.velocity = new Vector2(-3, 0);
		Run(0.02f);
		Near(new Vector3(-1, 0, 0), v.transform.rotation * new Vector3(1, 0, 0));
	}

	[Fact]
	public void HurtSoundPlaysOnAHardObstacleHitOnlyWhenSilent()
	{
		var adam = new GameObject("adam");
		var hurt = Add<HurtSound>("govde");
		hurt.transform.parent = adam.transform;
		hurt.hurtSounds = new[] { new AudioClip { name = "ah", length = 1 } };
		Run(0.02f);
		var ses = adam.GetComponent<AudioSource>();

		// A slow Obstacle hit (5) and a fast Top hit stay silent. The first fast Obstacle hit
		// plays, a second one during the one-second clip does not, and one after the clip ends
		// plays again.
		Hit(hurt.gameObject, "Obstacle", 5);
		Hit(hurt.gameObject, "Top", 20);
		Assert.Empty(ses.played);
		Hit(hurt.gameObject, "Obstacle", 20);
		Hit(hurt.gameObject, "Obstacle", 20);
		Assert.Single(ses.played);
		Assert.True(ses.isPlaying);
		Run(1.1f);
		Hit(hurt.gameObject, "Obstacle", 20);
		Assert.Equal(2, ses.played.Count);
	}

	[Fact]
	public void DragHoldsTheBodyUnderThePointerUntilRelease()
	{
		var dragger = Add<SpringJoint2D>("dragger");
		var drag = Add<Drag>("Main Camera");
		drag.gameObject.AddComponent<Camera>();
		drag.dragger = dragger.gameObject;
		var body = Add<Rigidbody2D>("govde");
		body.transform.position = new Vector3(3, 3, 0);
		body.gameObject.AddComponent<Collider2D>();

		// (8, 8) is outside the unit box around the body at (3, 3), while (3.2, 3) lies within its
		// half-width of 0.5. So the joint connects while the earlier press is still held.
		Input.mousePosition = new Vector3(8, 8, 0);
		Input.SetMouseButton(true);
		Run(0.02f);
		Assert.Null(dragger.connectedBody);
		Input.mousePosition = new Vector3(3.2f, 3, 0);
		Run(0.02f);
		Assert.Same(body, dragger.connectedBody);
		Near(new Vector3(3.2f, 3, 0), dragger.transform.position);
		Input.SetMouseButton(false);
		Run(0.02f);
		Assert.Null(dragger.connectedBody);

		drag.forTouchScreen = true;
		// In touch mode the first touch takes the pointer's place, and (3, 2.8) is inside the box
		// too.
		Input.touches.Add(new Touch { position = new Vector2(3, 2.8f) });
		Run(0.02f);
		Assert.Same(body, dragger.connectedBody);
	}

	[Fact]
	public void RestartReloadsTheSceneOnAClickOrThreeTouches()
	{
		Engine.AddScene("Restart", () => Add<Restart>("restart").gameObject.AddComponent<Collider2D>());
		Application.LoadLevel("Restart");
		Run(0.04f);
		var ilk = Engine.Find("restart");
		Input.SetMouseButton(true);
		Run(0.04f);
		var ikinci = Engine.Find("restart");
		Assert.False(ilk);
		Assert.True(ikinci);

		// Two touches leave the scene alone; a third makes three and reloads it.
		Input.touches.AddRange(new[] { new Touch(), new Touch() });
		Run(0.04f);
		Assert.Same(ikinci, Engine.Find("restart"));
		Input.touches.Add(new Touch());
		Run(0.04f);
		Assert.False(ikinci);
	}

	[Fact]
	public void OrientationFollowsTheDeviceOnlyWhenLandscape()
	{
		var final = Add<finalkontrol>("finalkontrol");
		final.gameObject.AddComponent<AudioSource>();
		// All four panel fields share one object. A portrait device leaves the orientation
		// unchanged, and either landscape side is copied.
		final.GorevUyariPaneli = final.nextbuton = final.pausePanel = final.finalPanel = new GameObject("panel");
		Screen.orientation = ScreenOrientation.Portrait;
		Input.deviceOrientation = DeviceOrientation.Portrait;
		Run(0.02f);
		Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
		Input.deviceOrientation = DeviceOrientation.LandscapeRight;
		Run(0.02f);
		Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);
		Input.deviceOrientation = DeviceOrientation.LandscapeLeft;
		Run(0.02f);
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
	}
}
