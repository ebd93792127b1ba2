// The host example: starts the game at "Level_0" on the engine's stand-in and turns the player's
// typed commands (one a line on standard input) into the engine's calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	public static void Main (string[] args)
	{
		Start (args.Length > 0 ? args [0] : null, Environment.TickCount);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			try {
				Do (line);
			} catch (Exception e) {
				if (e is TargetInvocationException)
					e = e.InnerException;
				Console.Error.WriteLine ("error: " + e.Message);
			}
		}
	}

	// A fresh engine with the game's scenes, the player's prefs and the first frame of "Level_0".
	public static void Start (string prefsFile, int seed)
	{
		EngineDriver.Reset (seed);
		Scenes.Register ();
		if (prefsFile != null)
			EngineDriver.UsePrefsFile (prefsFile);
		EngineDriver.Load ("Level_0");
		EngineDriver.Step (EngineDriver.FrameTime);
	}

	static float Number (string text)
	{
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	public static void Do (string line)
	{
		List<string> words = new List<string> ();
		foreach (Match m in Regex.Matches (line, "\"([^\"]*)\"|(\\S+)"))
			words.Add (m.Groups [1].Success ? m.Groups [1].Value : m.Groups [2].Value);
		if (words.Count == 0)
			return;
		switch (words [0]) {
		case "tap":
			Tap (words [1]);
			break;
		case "wait":
			EngineDriver.Run (Number (words [1]));
			break;
		case "hit":
			GameObject body = new GameObject ("Bullet");
			body.tag = words.Count > 2 ? words [2] : "Bullet";
			body.transform.position = Struck (words [1]).transform.position;
			body.AddComponent<BoxCollider> ();
			EngineDriver.Collide (Struck (words [1]), body);
			UnityEngine.Object.Destroy (body);
			break;
		case "touch":
			EngineDriver.Trigger (Struck (words [1]), GameObject.FindWithTag ("Player"));
			break;
		case "hold":
			if (words [1] == "Horizontal" || words [1] == "Vertical")
				EngineDriver.SetAxis (words [1], Number (words [2]));
			else
				EngineDriver.SetKey (words [1], Number (words [2]) != 0);
			break;
		case "drag":
			EngineDriver.SetTouches (new Touch {
				phase = TouchPhase.Moved,
				position = new Vector2 (Screen.width / 2f, Screen.height / 2f),
				deltaPosition = new Vector2 (Number (words [1]), Number (words [2]))
			});
			EngineDriver.Step (EngineDriver.FrameTime);
			EngineDriver.SetTouches ();
			break;
		case "slide":
			GameObject.Find (words [1]).GetComponent<Slider> ().value = Number (words [2]);
			break;
		case "show":
			Show ();
			break;
		case "list":
			List ();
			break;
		default:
			throw new ArgumentException ("unknown command: " + words [0]);
		}
	}

	// The on-screen button wired to a method: that public method on the first active behaviour in
	// the scene that has it. A Button that is not interactable takes no press.
	static void Tap (string method)
	{
		string path;
		GameObject button = Scenes.Buttons.TryGetValue (method, out path) ? GameObject.Find (path) : null;
		if (button != null && !button.GetComponent<Button> ().interactable) {
			Console.WriteLine (path + ": not interactable, the press does nothing");
			return;
		}
		foreach (GameObject go in EngineDriver.SceneObjects ())
			foreach (MonoBehaviour b in On<MonoBehaviour> (go)) {
				MethodInfo m = b.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
				if (m != null) {
					m.Invoke (b, null);
					return;
				}
			}
		throw new ArgumentException ("no button for " + method);
	}

	// The components on the object itself, not on its children.
	static List<T> On<T> (GameObject go) where T : Component
	{
		return new List<T> (go.transform.GetComponentsInChildren<T> ()).FindAll (c => c.gameObject == go);
	}

	// The first active object of that name whose collider is enabled: a disabled one takes no contact.
	static GameObject Struck (string name)
	{
		foreach (GameObject go in EngineDriver.SceneObjects ())
			if (go.name == name && On<Collider> (go).Exists (c => c.enabled))
				return go;
		throw new ArgumentException ("nothing to strike named " + name);
	}

	static string PathOf (Transform t)
	{
		return t.parent == null ? t.name : PathOf (t.parent) + "/" + t.name;
	}

	// The screen as text: each enabled UI element of each enabled canvas, and the camera's view.
	static void Show ()
	{
		Console.WriteLine ("== " + EngineDriver.SceneName + " ==");
		foreach (GameObject go in EngineDriver.SceneObjects ()) {
			Canvas canvas = go.GetComponent<Canvas> ();
			if (canvas == null || !canvas.enabled)
				continue;
			foreach (Behaviour ui in go.transform.GetComponentsInChildren<Behaviour> ()) {
				if (!ui.enabled || ui.GetType ().Namespace != "UnityEngine.UI")
					continue;
				string what = ui is Text ? "text \"" + ((Text)ui).text + "\""
					: ui is Image ? "fill " + ((Image)ui).fillAmount.ToString ("0.00", CultureInfo.InvariantCulture)
					: ui is RawImage ? "texture " + (((RawImage)ui).texture == null ? "none" : ((RawImage)ui).texture.name)
					: ui is Button ? (((Button)ui).interactable ? "button" : "button, not interactable")
					: "slider " + ((Slider)ui).value.ToString (CultureInfo.InvariantCulture);
				Console.WriteLine (PathOf (ui.transform) + ": " + what);
			}
		}
		if (Camera.main != null)
			Console.WriteLine ("camera: field of view " + Camera.main.fieldOfView.ToString ("0.0", CultureInfo.InvariantCulture));
	}

	// Each active object that carries a script of the game's own, with its place and rotation.
	static void List ()
	{
		foreach (GameObject go in EngineDriver.SceneObjects ())
			if (On<MonoBehaviour> (go).Exists (b => b.GetType ().Assembly == typeof (Play_Area).Assembly))
				Console.WriteLine (go.name + " at " + go.transform.position + " turned " + EngineDriver.EulerAngles (go.transform.rotation));
	}
}
