// Stands in for the Unity player and for the game's scene, which is not written: Load() makes the scene in code,
// Frame() runs Start and Update, then the physics' triggers and the renderer's visibility; Main plays typed lines.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Player {
	/// <summary>
	/// Set by Load and read by Frame, Screen and the tests; each Load replaces them.
	/// </summary>
	public static GameObject Cam, UI, Actor, Boom, Mike, Clap, ClapTop;
	/// <summary>
	/// Components already sent Start, so each one gets it once.
	/// </summary>
	static HashSet<Component> started = new HashSet<Component>();
	/// <summary>
	/// Which of Actor and Mike were in the camera's box at the last Frame, so triggers fire only on
	/// a change.
	/// </summary>
	static HashSet<GameObject> inView = new HashSet<GameObject>();
	static bool clapped;

	public static void Load () {
		// The stubs keep the scene and Input static, so the objects and keys of a previous Load
		// are cleared first.
		GameObject.Scene.Clear();
		started.Clear();
		inView.Clear();
		clapped = false;
		Input.axes.Clear();
		Input.keyDown = KeyCode.None;

		Boom = new GameObject("BoomAxis");
		Boom.transform.position = new Vector3(0, 14, 0);
		Boom.AddComponent<BoomBehaviour>();
		Mike = new GameObject("BoomMike");
		Mike.AddComponent<Collider>();
		Mike.AddComponent<ICanSeeTheMike>().BoomAxis = Boom;

		Cam = new GameObject("CameraView");
		var view = Cam.AddComponent<CameraView>();
		Cam.AddComponent<CameraBehaviour>();
		Cam.AddComponent<AudioSource>();
		view.BoomAxis = Boom;
		view.Foley = new AudioClip();
		view.CrossHair = new GameObject("CrossHair");
		view.CrossHair.AddComponent<Image>();
		view.CrossHair.AddComponent<CrossHairBehaviour>();
		view.ReturnKey = new GameObject("ReturnKey");
		view.ReturnKey.SetActive(false);
		view.Arrows = new GameObject("Arrows");
		view.Arrows.SetActive(false);

		UI = view.UIMan = new GameObject("UI");
		var ui = UI.AddComponent<UIManager>();
		UI.AddComponent<AudioSource>();
		ui.ScoreMan = Cam;
		(ui.ScoreText = new GameObject("ScoreText")).AddComponent<Text>();
		(ui.StockText = new GameObject("StockText")).AddComponent<Text>();
		new GameObject("EndGameText").AddComponent<Text>().enabled = false;
		// Screen counts the tapes Find still returns, and Find skips inactive objects.
		for (int i = 1; i <= 10; i++) new GameObject("Tape" + i);

		Actor = new GameObject("Actor");
		Actor.tag = "Character";
		Actor.AddComponent<Collider>();
		Actor.AddComponent<getbound>();

		Clap = new GameObject("ClapBoard");
		Clap.AddComponent<ClapBoardBehaviour>().ClapAxis = new GameObject("ClapAxis");
		ClapTop = new GameObject("ClapTop");
		ClapTop.AddComponent<Collider>();

		var ground = new GameObject("Ground");
		ground.transform.localScale = new Vector3(20, 1, 1);
		var moving = ground.AddComponent<GroundMovement>();
		moving.GroundMoving = true;
		moving.GroundSpeed = -0.1f;
		moving.GroundPrefab = ground;
		moving.GroundEnd = -20;
		// Instantiate clones the components, so the copy's GroundPrefab still refers to this
		// removed original.
		GameObject.Destroy(ground); // a prefab: kept out of the scene
		GameObject.Instantiate(ground, new Vector3(5, -2, 0), Quaternion.identity);

		new GameObject("World").AddComponent<WorldShake>().ShakeAmmount = 0.01f;
	}

	/// <summary>
	/// ToList snapshots the scene so messages may add or remove objects. Each call re-reads it, so
	/// an object made in Start gets Update in the same frame.
	/// </summary>
	static IEnumerable<MonoBehaviour> Running () => GameObject.Scene.ToList().Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled);

	public static void Frame (float deltaTime) {
		Time.deltaTime = deltaTime;
		// Start comes before every Update of the frame in which a behaviour first runs.
		foreach (var b in Running()) if (started.Add(b)) GameObject.Message(b, "Start");
		foreach (var b in Running()) GameObject.Message(b, "Update");

		// The mike hangs at the end of the boom; the camera's frame is a box around the CameraView.
		Mike.transform.position = Boom.transform.position + Boom.transform.rotation * new Vector3(12, 0, 0);
		var c = Cam.transform.position;
		foreach (var g in new[] { Actor, Mike }) {
			var p = g.transform.position;
			// Seen means within 3 on both x and y. Example: at its Load rotation the mike is at
			// (12, 14, 0), out of view of a camera at the origin; turned -90 degrees about z it is
			// at (0, 2, 0), inside.
			bool seen = Math.Abs(p.x - c.x) <= 3 && Math.Abs(p.y - c.y) <= 3;
			if (seen == inView.Contains(g)) continue;
			if (seen) inView.Add(g); else inView.Remove(g);
			// The other object's Collider is passed as the trigger argument.
			Cam.BroadcastMessage(seen ? "OnTriggerEnter" : "OnTriggerExit", g.GetComponent<Collider>());
			if (seen && g == Mike) Mike.BroadcastMessage("OnBecameVisible");
		}

		// Tests the quaternion's z component, not an angle; clapped keeps this to once per Load.
		if (!clapped && Clap.GetComponent<ClapBoardBehaviour>().ClapAxis.transform.rotation.z <= 0) {
			clapped = true;
			Clap.BroadcastMessage("OnTriggerEnter", ClapTop.GetComponent<Collider>());
		}
	}

	/// <summary>
	/// The crosshair counts as red by its red channel. Tapes and prompts count only when Find
	/// returns them, that is, while they are active.
	/// </summary>
	static string Screen () => string.Join(" | ", GameObject.Find("ScoreText").GetComponent<Text>().text,
			GameObject.Find("StockText").GetComponent<Text>().text,
			"tapes " + Enumerable.Range(1, 10).Count(i => GameObject.Find("Tape" + i) != null),
			"crosshair " + (GameObject.Find("CrossHair").GetComponent<Image>().color.r > 0 ? "red" : "black"),
			"prompts " + string.Join(" ", new[] { "ReturnKey", "Arrows" }.Where(n => GameObject.Find(n) != null)),
			"foley " + (Cam.GetComponent<AudioSource>().isPlaying ? "on" : "off"),
			"ground " + string.Join(" ", GameObject.Scene.Where(g => g.GetComponent<GroundMovement>() != null).Select(g => g.transform.position.x.ToString("0.0"))));

	public static void Main () {
		Load();
		string line;
		// Each line is held for ten 0.1 s frames, one second of play. Play ends at the end of
		// input or when EndGameText is enabled.
		while ((line = Console.ReadLine()) != null) {
			for (int i = 0; i < 10; i++) {
				// When a line has both words, right wins over left and up over down.
				Input.axes["Horizontal"] = line.Contains("right") ? 1 : line.Contains("left") ? -1 : 0;
				Input.axes["Vertical"] = line.Contains("up") ? 1 : line.Contains("down") ? -1 : 0;
				// Return is pressed only in the first of the ten frames.
				Input.keyDown = i == 0 && line.Contains("return") ? KeyCode.Return : KeyCode.None;
				Frame(0.1f);
			}
			Console.WriteLine(Screen());
			var end = GameObject.Find("EndGameText").GetComponent<Text>();
			if (end.enabled) {
				Console.WriteLine(end.text);
				return;
			}
		}
	}
}
