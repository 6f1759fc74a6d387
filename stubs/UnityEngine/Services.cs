// Stand-in of the Unity engine (not Unity's code): preferences, time, input, screen, application,
// camera, logging, sound and animation, with only the members the game's scripts and the host call.
// Values that a device would give (pointer, touches, orientation) are set by the host.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// Kept in memory for the process.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static void SetInt(string key, int value) => values[key] = value;
		public static float GetFloat(string key) => values.TryGetValue(key, out var v) && v is float f ? f : 0;
		public static void SetFloat(string key, float value) => values[key] = value;
		public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
		public static void SetString(string key, string value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	public struct Touch
	{
		public Vector2 position;
	}

	public enum DeviceOrientation { Unknown, Portrait, LandscapeLeft, LandscapeRight }

	public enum ScreenOrientation { Portrait, LandscapeLeft, LandscapeRight }

	public static class Input
	{
		public static Vector3 mousePosition;
		public static DeviceOrientation deviceOrientation;
		public static readonly List<Touch> touches = new List<Touch>();
		static bool held, down, up;

		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];
		public static bool GetMouseButton(int button) => held;
		public static bool GetMouseButtonDown(int button) => down;
		public static bool GetMouseButtonUp(int button) => up;

		// Host side: the button's state for the next frame; down and up last that one frame.
		public static void SetMouseButton(bool pressed)
		{
			down = pressed && !held;
			up = !pressed && held;
			held = pressed;
		}

		internal static void EndFrame() => down = up = false;

		internal static void Reset()
		{
			held = down = up = false;
			mousePosition = Vector3.zero;
			touches.Clear();
			deviceOrientation = DeviceOrientation.Unknown;
		}
	}

	public static class Screen
	{
		public static ScreenOrientation orientation;
	}

	public static class Application
	{
		public static int loadedLevel => Engine.loadedLevel;
		public static void LoadLevel(string name) => Engine.Load(name);
		public static void LoadLevel(int index) => Engine.nextLevel = index;
		public static void OpenURL(string url) => Console.WriteLine("[url] " + url);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogWarning(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.WriteLine(message);
	}

	// Screen units are world units.
	public class Camera : Behaviour
	{
		public static Camera main => Engine.objects.Where(go => go.tag == "MainCamera" && go.activeInHierarchy)
			.Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public class AudioClip : Object
	{
		public float length = 1;
	}

	// Records what it plays; a clip started with Play lasts its length in real time.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public readonly List<AudioClip> played = new List<AudioClip>();
		double end;

		public bool isPlaying => Engine.realtime < end;

		public void Play()
		{
			played.Add(clip);
			end = Engine.realtime + clip.length;
		}

		public void PlayOneShot(AudioClip oneShot) => played.Add(oneShot);
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Animator : Behaviour { }

	public class Sprite : Object { }

	public class SpriteRenderer : Component
	{
		public Color color;
	}
}
