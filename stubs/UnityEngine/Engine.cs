// Stand-in of the Unity engine (not Unity's code): the engine side that a host drives in place of Unity.
// Scenes are registered with a build function, one call runs a frame, live objects are found by path,
// and prefabs are kept out of the scene until Instantiate puts a copy into it. No physics, no drawing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(MonoBehaviour b, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
		static readonly List<(Object obj, double due)> destroys = new List<(Object, double)>();
		static readonly List<(MonoBehaviour b, IEnumerator e, double wake)> coroutines = new List<(MonoBehaviour, IEnumerator, double)>();
		internal static int loadedLevel, nextLevel = -1;
		internal static double time, realtime;

		public static void AddScene(string name, Action build) => scenes.Add((name, build));

		internal static void Load(string name) => nextLevel = scenes.FindIndex(s => s.name == name);

		// Takes an object and its children out of the scene: it only serves as Instantiate's original.
		public static GameObject Prefab(GameObject root)
		{
			foreach (var go in Hierarchy(root)) objects.Remove(go);
			return root;
		}

		// Everything in the scene goes, with the time scale and the input: a fresh start.
		public static void Clear()
		{
			Unload();
			nextLevel = -1;
			Time.timeScale = 1;
			Input.Reset();
		}

		static void Unload()
		{
			foreach (var go in objects.ToList()) Gone(go);
			objects.Clear(); invokes.Clear(); destroys.Clear(); coroutines.Clear();
		}

		public static void RunFrame(float seconds)
		{
			if (nextLevel >= 0)
			{
				Unload();
				loadedLevel = nextLevel; nextLevel = -1;
				Console.WriteLine("[scene] " + scenes[loadedLevel].name);
				scenes[loadedLevel].build();
			}
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			realtime += seconds;
			var live = objects.ToList().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
			foreach (var b in live)
				if (!b.awoken && b && b.gameObject.activeInHierarchy) { b.awoken = true; Send(b, "Awake"); }
			foreach (var b in live)
				if (b.awoken && !b.started && b.isActiveAndEnabled) { b.started = true; Send(b, "Start"); }
			if (Input.GetMouseButtonDown(0))
			{
				var hit = Physics2D.Raycast(Camera.main ? Camera.main.ScreenToWorldPoint(Input.mousePosition) : Input.mousePosition, Vector2.zero);
				if (hit.collider) hit.collider.gameObject.SendMessage("OnMouseDown");
			}
			foreach (var b in live)
				if (b.started && b.isActiveAndEnabled) Send(b, "Update");
			foreach (var i in invokes.Where(i => i.due <= time).OrderBy(i => i.due).ToList())
			{
				invokes.Remove(i);
				if (i.b) Send(i.b, i.method);
			}
			foreach (var d in destroys.Where(d => d.due <= time).ToList())
			{
				destroys.Remove(d);
				DestroyNow(d.obj);
			}
			// Coroutines run on until their script is destroyed, whereas Unity also stops them
			// when the object is deactivated.
			foreach (var c in coroutines.Where(c => c.wake <= realtime).ToList())
			{
				coroutines.Remove(c);
				Step(c.b, c.e);
			}
			Input.EndFrame();
		}

		// The live object at a path of names (root/child/child), active or not; the newest where several match.
		public static GameObject Find(string path)
		{
			var names = path.Split('/');
			foreach (var root in Enumerable.Reverse(objects).Where(go => go.name == names[0] && go.transform.parent == null))
			{
				var t = root.transform;
				for (int i = 1; t != null && i < names.Length; i++)
					t = t.children.FirstOrDefault(c => c.gameObject.name == names[i]);
				if (t != null) return t.gameObject;
			}
			return null;
		}

		internal static void Send(MonoBehaviour b, string method, object arg = null)
		{
			var m = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(x => x.Name == method);
			if (m == null) return;
			try { m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
		}

		internal static void Invoke(MonoBehaviour b, string method, float delay) => invokes.Add((b, method, time + delay));

		internal static void CancelInvoke(MonoBehaviour b, string method) => invokes.RemoveAll(i => i.b == b && i.method == method);

		internal static void Step(MonoBehaviour b, IEnumerator e)
		{
			if (b && e.MoveNext())
				coroutines.Add((b, e, realtime + (e.Current is WaitForSecondsRealtime w ? w.seconds : 0)));
		}

		internal static void Destroy(Object obj, float t) => destroys.Add((obj, time + t));

		static void DestroyNow(Object obj)
		{
			if (!obj) return;
			if (obj is GameObject go)
			{
				go.transform.parent = null;
				foreach (var g in Hierarchy(go)) { objects.Remove(g); Gone(g); }
			}
			else if (obj is Component c)
			{
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
		}

		/// <summary>
		/// No OnDestroy or OnDisable is sent here, unlike Unity.
		/// </summary>
		static void Gone(GameObject go)
		{
			go.destroyed = true;
			foreach (var c in go.components) c.destroyed = true;
		}

		internal static IEnumerable<GameObject> Hierarchy(GameObject go) =>
			new[] { go }.Concat(go.transform.children.ToList().SelectMany(c => Hierarchy(c.gameObject)));

		// Copies the hierarchy; references inside it point to the copies, the rest stay shared.
		internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			var copy = Copy(original, null, map);
			foreach (var c in map.Values.OfType<Component>().Where(c => !(c is Transform)))
				for (var type = c.GetType(); type != typeof(Component); type = type.BaseType)
					foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						var v = f.GetValue(c);
						if (v is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(c, mapped);
						else if (v is Object[] a && a.Any(x => x != null && map.ContainsKey(x)))
						{
							var na = (Object[])a.Clone();
							for (int i = 0; i < na.Length; i++) if (na[i] != null && map.TryGetValue(na[i], out var m)) na[i] = m;
							f.SetValue(c, na);
						}
					}
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		static GameObject Copy(GameObject g, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(g.name) { tag = g.tag };
			copy.SetActive(g.activeSelf);
			copy.transform.position = g.transform.position;
			copy.transform.rotation = g.transform.rotation;
			copy.transform.parent = parent;
			map[g] = copy; map[g.transform] = copy.transform;
			foreach (var c in g.components.Where(c => !(c is Transform)))
			{
				var cc = (Component)c.Copy();
				cc.gameObject = copy;
				if (cc is MonoBehaviour mb) mb.awoken = mb.started = false;
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (var child in g.transform.children.ToList()) Copy(child.gameObject, copy.transform, map);
			return copy;
		}
	}
}
