/*
 * Drives the game from standard input. Main registers the scenes, loads Menu and runs one frame.
 * For each non-blank line it then echoes the line, hands its words to Komut and runs one more
 * frame of Kare seconds. Komut chooses by the first word: invoke a method by reflection, deliver a
 * collision, set the pointer, run extra frames, or print objects and stored preferences. A command
 * with a missing word or an unparsable number prints a usage line and the loop goes on.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The start: plays Unity's part. Loads the Menu scene, runs frames and takes one command a line:
//   click Type.method [n] | hit path [other [speed]] | mouse down|up x y | wait seconds | show name... | prefs key...
public static class Program
{
	const float Kare = 0.02f;

	public static void Main()
	{
		Scenes.Register();
		Application.LoadLevel("Menu");
		Engine.RunFrame(Kare);
		string satir;
		while ((satir = Console.ReadLine()) != null)
		{
			var w = satir.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			Console.WriteLine("> " + satir);
			// IndexOutOfRange comes from a missing word and FormatException from a bad number.
			// TargetParameterCount comes from click passing an int the method does not take, or
			// passing none when it needs one.
			try { Komut(w); }
			catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is System.Reflection.TargetParameterCountException) { Console.WriteLine("usage: " + w[0] + " needs other arguments"); }
			Engine.RunFrame(Kare);
		}
	}

	static float Sayi(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	static void Komut(string[] w)
	{
		switch (w[0])
		{
			case "click":
				var p = w[1].Split('.');
				// Types are looked up in the assembly that holds menu. FindObjectOfType picks one
				// live instance, and the optional third word becomes the single int argument.
				var tur = typeof(menu).Assembly.GetType(p[0]);
				var c = tur == null ? null : UnityEngine.Object.FindObjectOfType(tur);
				var m = c?.GetType().GetMethod(p[1]);
				if (c == null) Console.WriteLine("no live " + p[0]);
				else if (m == null) Console.WriteLine("no method " + w[1]);
				else
					try { m.Invoke(c, w.Length > 2 ? new object[] { int.Parse(w[2]) } : null); }
					catch (System.Reflection.TargetInvocationException e) { Debug.LogError(e.InnerException); }
				break;
			case "hit":
				var hedef = Engine.Find(w[1]);
				var ad = w.Length > 2 ? w[2] : "Top";
				if (hedef == null) { Console.WriteLine("no object " + w[1]); break; }
				// An unknown other name creates an object with that name and tag, and it stays in
				// the scene for later commands. The third word sets only the x of the relative
				// velocity, so hit kus Top 20 sends (20, 0).
				var diger = Engine.Find(ad) ?? new GameObject(ad) { tag = ad };
				hedef.SendMessage("OnCollisionEnter2D", new Collision2D(diger, new Vector2(w.Length > 3 ? Sayi(w[3]) : 0, 0)));
				break;
			case "mouse":
				Input.mousePosition = new Vector3(Sayi(w[2]), Sayi(w[3]), 0);
				// SetMouseButton raises a press edge only when the button was up, so two mouse
				// down lines in a row give one press.
				Input.SetMouseButton(w[1] == "down");
				break;
			case "wait":
				// Counting starts at one step, so once Main adds its own frame after the command,
				// roughly seconds divided by Kare frames run.
				for (float t = Kare; t < Sayi(w[1]); t += Kare) Engine.RunFrame(Kare);
				break;
			case "show":
				foreach (var n in w.Skip(1))
				{
					var go = Engine.Find(n);
					if (go == null) { Console.WriteLine(n + ": none"); continue; }
					var yazi = go.GetComponent<Text>() ?? go.GetComponentInChildren<Text>();
					var resim = go.GetComponent<Image>();
					Console.WriteLine(n + ": " + (go.activeInHierarchy ? "active" : "inactive") + " at " + go.transform.position
						+ (yazi != null ? " text \"" + yazi.text + "\"" : "") + (resim != null ? " sprite " + resim.sprite : ""));
				}
				break;
			case "prefs":
				foreach (var k in w.Skip(1))
					Console.WriteLine(k + " = " + (PlayerPrefs.GetString(k) != "" ? PlayerPrefs.GetString(k)
						: PlayerPrefs.GetFloat(k) != 0 ? PlayerPrefs.GetFloat(k).ToString(CultureInfo.InvariantCulture) : PlayerPrefs.GetInt(k).ToString()));
				break;
			default:
				Console.WriteLine("unknown command: " + w[0]);
				break;
		}
	}
}
