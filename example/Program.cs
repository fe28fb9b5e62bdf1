// Example host: plays Unity's part on the stand-in in stubs/. It builds each scene's objects in code,
// runs the frames and turns typed lines into input (see README).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Host keeps no fields. Every command acts on the static Engine, Input, Time and PlayerPrefs
/// state, which the constructor resets.
/// </summary>
public class Host
{
	/// <summary>
	/// Each Step advances one fixed frame of 1/30 s. Time.deltaTime is this value times
	/// Time.timeScale, so game time stops while timeScale is 0 even though frames keep running.
	/// </summary>
	const float Frame = 1 / 30f;

	public static void Main ()
	{
		Host host = new Host ();
		string line;
		// Reading stops at the end of input, or once Application.Quit has set Engine.quit.
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			host.Run (line);
	}

	/// <summary>A fresh run: fills the build list, loads build index 0 and runs its first frame.</summary>
	public Host ()
	{
		// Levels is static, so it is cleared before being refilled. Without this, a second Host
		// would append a second build list after the first.
		Engine.Reset ();
		Engine.Levels.Add (("MainMenu", MainMenu));
		// Build indices follow the order of adding: 0 MainMenu, 1–28 Level1–Level28, 29
		// LevelSelection, 30 Menu, 31 Selection, 32 RaceSelection, 33–36 Race1–Race4. LoadLevel by
		// index and Hunt's loadedLevel check depend on this order.
		for (int i = 1; i <= 28; i++) Engine.Levels.Add (("Level" + i, Hunt));
		Engine.Levels.Add (("LevelSelection", LevelSelect));
		Engine.Levels.Add (("Menu", Menu));
		Engine.Levels.Add (("Selection", () => { }));
		Engine.Levels.Add (("RaceSelection", Races));
		for (int i = 1; i <= 4; i++) Engine.Levels.Add (("Race" + i, () => { }));
		// LoadLevel only records the request. The first Step performs the load at the end of its
		// frame, and Awake runs there too. The second Step runs the new scene's Start and first
		// Update.
		Application.LoadLevel (0);
		Step ();
		Step ();
	}

	public void Run (string line)
	{
		string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		// An empty line and any line starting with "#" both map to the empty case and do nothing.
		switch (w.Length == 0 || line.StartsWith ("#") ? "" : w[0]) {
		case "": break;
		case "load": Application.LoadLevel (w[1]); Step (); Step (); break;
		// Seconds are rounded to whole frames. "wait 0.5" runs 15 frames, while "wait 0.01" gives
		// 0.3, which rounds to 0, so no frame runs.
		case "wait": for (int i = (int)Math.Round (F (w[1]) / Frame); i > 0; i--) Step (); break;
		case "click": Click (F (w[1]), F (w[2])); break;
		case "tap":
			// The named object's world position is projected to screen pixels with a bottom-left
			// origin, then y is flipped for Click. For PlayBtn at (-4.5, 0, 10), seen from the
			// menu camera at (0, 1, 0): x = (-0.45 / 0.577 / 1.667 + 1) · 400 ≈ 212.9 and y =
			// (-0.1 / 0.577 + 1) · 240 ≈ 198.4. Click therefore receives (212.9, 281.6).
			Vector3 p = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera> ().WorldToScreenPoint (Active (w[1]).transform.position);
			Click (p.x, Screen.height - p.y);
			break;
		case "press":
			// The event system handles a press within a frame, after the scene's Start.
			Step ();
			// If the button is not interactable, the press does nothing, but both frames still
			// run.
			Button b = Active (w[1]).GetComponent<Button> ();
			if (b.interactable) b.onClick ();
			// The second frame lets the scene react. A level load requested by onClick takes
			// effect at the end of this frame.
			Step ();
			break;
		// The argument must be a KeyCode name. The key counts as down for this one frame only,
		// because Frame clears it afterwards.
		case "key": Input.keyDown = Enum.Parse<KeyCode> (w[1]); Step (); break;
		case "drag":
			// touchCount returns to 0 after the frame, but Input.touch keeps this delta until the
			// next drag.
			Input.touchCount = 1;
			Input.touch = new Touch { deltaPosition = new Vector2 (F (w[1]), F (w[2])) };
			Step ();
			break;
		// Tilt runs no frame. The value stays set and is read from the next frame on.
		case "tilt": Input.acceleration = new Vector3 (F (w[1]), F (w[2]), F (w[3])); break;
		case "show": Show (); break;
		default: Console.WriteLine ("not understood: " + w[0]); break;
		}
	}

	/// <summary>
	/// The invariant culture makes "0.5" parse the same way whatever the machine's locale is.
	/// </summary>
	static float F (string s) { return float.Parse (s, CultureInfo.InvariantCulture); }
	static void Step () { Engine.Frame (Frame); }
	/// <summary>
	/// Takes the first active match in creation order. "Player" therefore finds the hunt's player
	/// before the map marker of the same name. For "Menu", the pause menu's button wins whenever
	/// both menus are active.
	/// </summary>
	static GameObject Active (string name) { return Engine.Objects.First (o => o.activeInHierarchy && o.name == name); }

	/// <summary>Button 0 down at X,Y (top-left origin) for one frame, up the next.</summary>
	static void Click (float x, float y)
	{
		// Click takes a top-left origin, but mousePosition is bottom-left. For example, "click 100
		// 50" sets y to 480 - 50 = 430.
		Input.mousePosition = new Vector3 (x, Screen.height - y, 0);
		Input.mouseDown = true;
		Step ();
		// Frame clears mouseDown after the first frame, so the second frame has only mouseUp.
		// GUI.Button reports a click on that frame.
		Input.mouseUp = true;
		Step ();
	}

	static void Show ()
	{
		Console.WriteLine ("scene " + Engine.Levels[Application.loadedLevel].name + " (" + Application.loadedLevel + ") timeScale " + Time.timeScale);
		Console.WriteLine ("prefs " + string.Join (" ", PlayerPrefs.values.Select (v => v.Key + "=" + v.Value)));
		// Lists only active objects, in creation order, so a deactivated menu and its buttons are
		// left out.
		foreach (GameObject o in Engine.Objects.Where (o => o.activeInHierarchy)) {
			string line = o.name + " [" + o.tag + "] " + o.transform.position + " " + o.transform.eulerAngles;
			Animator a = o.GetComponent<Animator> ();
			if (a) line += " animator " + string.Join (" ", a.parameters.Select (v => v.Key + "=" + v.Value));
			Camera c = o.GetComponent<Camera> ();
			if (c) line += " fov " + c.fieldOfView;
			Button b = o.GetComponent<Button> ();
			if (b) line += " interactable " + b.interactable;
			RectTransform r = o.transform as RectTransform;
			if (r) line += " at " + r.anchoredPosition;
			Console.WriteLine (line);
		}
		// GUI.drawn holds only the controls drawn by the last frame's OnGUI.
		foreach (string g in GUI.drawn) Console.WriteLine ("gui " + g);
	}

	/// <summary>
	/// Both the object and its tag are set before parenting. The parent is set before the position,
	/// so x, y and z are world coordinates. Head at (0, 1.8, 21) under the deer at (0, 0, 20) ends
	/// up with a local position of (0, 1.8, 1).
	/// </summary>
	static GameObject Make (string name, string tag = "Untagged", float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		GameObject o = new GameObject (name);
		o.tag = tag;
		if (parent) o.transform.SetParent (parent.transform);
		o.transform.position = new Vector3 (x, y, z);
		return o;
	}

	static Button Btn (string name, GameObject parent, Action click)
	{
		Button b = Make (name, parent: parent).AddComponent<Button> ();
		b.onClick = click;
		return b;
	}

	static AudioClip Clip (string name) { return new AudioClip { name = name }; }
	/// <summary>
	/// Styles are named style0 upward, so each GUI control in the show output names the index of
	/// the style it used.
	/// </summary>
	static GUISkin Skin (int styles) { return new GUISkin { customStyles = Enumerable.Range (0, styles).Select (i => new GUIStyle { name = "style" + i }).ToArray () }; }

	static void MainMenu ()
	{
		// A root camera keeps the identity rotation, so it looks along +z from a height of 1.
		GameObject cam = Make ("Main Camera", "MainCamera", 0, 1, 0);
		cam.AddComponent<Camera> ();
		cam.AddComponent<Animator> ();
		WorldMenu menu = Make ("WorldMenu").AddComponent<WorldMenu> ();
		menu.gameObject.AddComponent<AudioSource> ();
		menu.MusicGO = Make ("MusicGO");
		menu.wdclick = Clip ("wdclick");
		string[] buttons = { "PlayBtn", "Credits", "HlpBtn", "StngBtn", "RateBtn", "ShareBtn", "MoreBtn", "OthrGm", "YesBtn", "NoBtn", "SoundOn", "SoundOff", "MusicOn", "MusicOff" };
		for (int i = 0; i < buttons.Length; i++) {
			// A toggle's On and Off icons share one place; only one of them is shown.
			int slot = i < 10 ? i : 10 + (i - 10) / 2;
			// Four columns at x = -4.5, -1.5, 1.5, 4.5 and rows at y = 0, 2, 4. Slot 11 lands at
			// (4.5, 4, 10). Each button is tagged with its own name.
			GameObject b = Make (buttons[i], buttons[i], slot % 4 * 3 - 4.5f, slot / 4 * 2, 10);
			// The default 1×1×1 box is what lets a ray cast from a tap find the button.
			b.AddComponent<BoxCollider> ();
			b.AddComponent<Animator> ();
		}
	}

	static void LevelSelect ()
	{
		LevelSelection select = Make ("LevelSelection").AddComponent<LevelSelection> ();
		select.clickSound = Clip ("click");
		select.Panels = new GameObject[3];
		for (int p = 0; p < 3; p++) select.Panels[p] = Make ("Panel" + (p + 1));
		select.lvlBtns = new Button[28];
		for (int i = 0; i < 28; i++) {
			string level = "Level" + (i + 1);
			// Buttons 1–10 go to Panel1, 11–20 to Panel2 and 21–28 to Panel3. The lambda captures
			// the per-iteration copy level, not i, so each button loads its own level.
			select.lvlBtns[i] = Btn (level, select.Panels[i / 10], () => select.StartLevel (level));
			// Until something sets interactable, pressing these buttons does nothing.
			select.lvlBtns[i].interactable = false;
		}
		Btn ("NextPage", null, select.NextPage);
		Btn ("PreviousPage", null, select.PreviousPage);
		Btn ("ToMain", null, select.ToMain);
	}

	static void Menu ()
	{
		MenuTest menu = Make ("MenuTest").AddComponent<MenuTest> ();
		menu.gameObject.AddComponent<AudioSource> ();
		menu.mySkin = Skin (17);
		menu.btn_click = Clip ("btn_click");
		menu.helpText = new Texture { name = "helpText" };
		menu.musicOff = Make ("musicOff");
	}

	static void Races ()
	{
		selectionRace races = Make ("selectionRace").AddComponent<selectionRace> ();
		races.gameObject.AddComponent<AudioSource> ();
		races.mySkin = Skin (44);
		races.btn_click = Clip ("btn_click");
	}

	/// <summary>Every level: the player at the origin looking along z, a deer 20 units ahead.</summary>
	static void Hunt ()
	{
		GameObject player = Make ("Player", Tags.player);
		MobileInput input = player.AddComponent<MobileInput> ();
		player.AddComponent<FPSController> ();
		player.AddComponent<GunHanddle> ();
		// FPSController finds this child through FindChild("FPSmain"), and GunHanddle finds it by
		// the MainCamera tag. Both the name and the tag are needed.
		Make ("FPSmain", "MainCamera", 0, 1, 0, player).AddComponent<Camera> ();

		GameObject controller = Make ("GameController", Tags.gameController);
		GameManager gm = controller.AddComponent<GameManager> ();
		gm.waterfall = Make ("Waterfall");
		gm.waterfall.AddComponent<AudioSource> ();
		gm.waterfall.AddComponent<AudioSource> ();
		controller.AddComponent<EnemyAlarmer> ();
		controller.AddComponent<HashIds> ();
		controller.AddComponent<adcaller> ().adsCaller = Make ("Ads");

		GameUIScript ui = Make ("Canvas").AddComponent<GameUIScript> ();
		GameObject game = Make ("GameUI", Tags.gameUI, parent: ui.gameObject);
		Btn ("Fire", game, ui.Fire);
		Btn ("Aim", game, ui.Aim);
		for (int z = 0; z < 3; z++) {
			int level = z;
			// As with the level buttons, the copy gives each zoom button its own level from 0 to
			// 2.
			Btn ("Zoom" + z, game, () => ui.Zoom (level));
		}
		Btn ("Pause", game, ui.Pause);
		Btn ("Tilt", game, input.SetAccelerometer);
		GameObject pause = Make ("PauseMenu", Tags.pauseMnu, parent: ui.gameObject);
		Btn ("Resume", pause, ui.Resume);
		Btn ("Restart", pause, ui.Restart);
		Btn ("Menu", pause, ui.Menu);
		GameObject complete = Make ("CompleteMenu", Tags.lvlCmpltdMnu, parent: ui.gameObject);
		Btn ("Next", complete, ui.Next);
		Btn ("Menu", complete, ui.Menu);
		Btn ("MoreApps", complete, ui.MoreApps);
		GameObject failed = Make ("FailMenu", Tags.lvlFldMnu, parent: ui.gameObject);
		Btn ("Restart", failed, gm.RestartGame);
		Btn ("Menu", failed, gm.GotoMainMnu);

		Make ("Music", "MusicOn");
		Make ("Terrain").AddComponent<Terrain> ();
		Make ("EscapePoint", Tags.escapePoint, 0, 0, 60);
		GameObject wayPoints = Make ("WayPoints", "Untagged", 0, 0, 20);
		// The waypoints are at (-8, 0, 28), (-8, 0, 12), (8, 0, 28) and (8, 0, 12), which are the
		// corners of a square around the deer at z = 20.
		for (int i = 0; i < 4; i++) Make ("WayPoint" + (i + 1), "Untagged", i < 2 ? -8 : 8, 0, i % 2 == 0 ? 28 : 12, wayPoints);

		GameObject deer = Make ("Deer", Tags.animal, 0, 0, 20);
		deer.AddComponent<Health> ();
		Target target = deer.AddComponent<Target> ();
		// Build index 2 is Level2, the only level whose deer must be hit in the head.
		if (Application.loadedLevel == 2) {
			target.specificHit = true;
			target.BodyPartToHit = Target.bodyParts.Head;
		}
		deer.AddComponent<Animator> ();
		deer.AddComponent<NavMeshAgent> ().stoppingDistance = 1;
		deer.AddComponent<CharacterController> ();
		deer.AddComponent<Stag_Navigator> ().SetofWPs = wayPoints.transform;
		// GunHanddle.Shoot parses a hit collider's object name into Target.bodyParts, so these
		// names must match that enum. With the deer where it is built, a centre shot from a height
		// of 1 passes under the Head box (y from 1.55 to 2.05) and hits Abdomen about 19.2 units
		// away.
		Make ("Head", "Untagged", 0, 1.8f, 21, deer).AddComponent<BoxCollider> ().size = new Vector3 (0.5f, 0.5f, 0.5f);
		Make ("Abdomen", "Untagged", 0, 1, 20, deer).AddComponent<BoxCollider> ().size = new Vector3 (0.8f, 0.8f, 1.6f);

		GameObject map = new GameObject ("Map", typeof(RectTransform));
		map.transform.SetParent (ui.transform);
		// This marker shares the name "Player" with the hunter. Active picks the hunter because it
		// was created earlier.
		new GameObject ("Player", typeof(RectTransform)).transform.SetParent (map.transform);
		MapScript mapScript = map.AddComponent<MapScript> ();
		// A prefab: kept out of the scene's active objects, as Unity keeps prefabs in the project.
		GameObject prefabs = Make ("Prefabs");
		// Objects under the inactive Prefabs are skipped by frames, tag searches, ray casts and
		// show. Instantiate copies the marker's own activeSelf (true) to a clone at the root, so
		// the clone is live.
		prefabs.SetActive (false);
		mapScript.AnimalClone = new GameObject ("AnimalMarker", typeof(RectTransform));
		mapScript.AnimalClone.transform.SetParent (prefabs.transform);
	}
}
