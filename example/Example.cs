// The start: does the engine's part for the tech-tree screen and no more. It builds the scene in code,
// opens the tree at the nation given as the first argument (0 when none), as the menu would, then plays
// one frame for each line of standard input, `x y held` (held 1 or 0), and prints the screen's state.
using System;
using System.Globalization;
using UnityEngine;

public class Example {

	/// <summary>
	/// Nation codes in the order that every per-nation array here uses: index 0 is us, 2 is uk and
	/// 5 is rm.
	/// </summary>
	public static readonly string[] nations = { "us", "ijn", "uk", "km", "sn", "rm" };
	/// <summary>
	/// Each BuildScene call fills these anew, and Describe and the tests read them, indexed like
	/// nations.
	/// </summary>
	public static Transform[] panels;
	public static GUITexture[] selects;
	public static Wars_MenuFunction.ITEMSLOT[][] icons;

	/// <summary>
	/// Prints the state once after opening, then once for each accepted input line, and stops at
	/// end of input.
	/// </summary>
	static void Main (string[] args) {
		Wars_TechTree tree = BuildScene();
		// A first argument that is not a whole number throws before anything is printed.
		tree.LoadTechTree(args.Length > 0 ? int.Parse(args[0]) : 0);	// as the menu opens it
		Console.WriteLine(Describe(tree));
		string line;
		while ((line = Console.ReadLine()) != null) {
			// Runs of spaces count as one, and a line without exactly three fields plays no frame
			// and prints nothing.
			string[] f = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (f.Length == 3) {
				// Only the field "1" means held, and the stub infers a press or release by
				// comparing with the previous frame. Invariant culture makes "250.5" parse the
				// same in any locale.
				Engine.PlayFrame(new Vector3(float.Parse(f[0], CultureInfo.InvariantCulture), float.Parse(f[1], CultureInfo.InvariantCulture), 0), f[2] == "1", 0.02f);
				Console.WriteLine(Describe(tree));
			}
		}
	}

	static GameObject NewObject (bool active) {
		GameObject obj = new GameObject();
		obj.SetActive(active);
		return obj;
	}

	static GUITexture NewTexture (float x, float y, float width, float height) {
		GUITexture texture = NewObject(false).AddComponent<GUITexture>();
		texture.pixelInset = new Rect(x, y, width, height);
		return texture;
	}

	/// <summary>
	/// Builds a fresh scene and returns its tree; each test calls this, so the static arrays are
	/// replaced every time.
	/// </summary>
	public static Wars_TechTree BuildScene () {
		Engine.NewScene();
		// Active from the start and tagged, so GameObject.FindWithTag("SceneStatus") can find it;
		// the stub's lookup skips inactive objects.
		NewObject(true).AddComponent<Wars_MenuFunction>().gameObject.tag = "SceneStatus";
		GameObject treeObject = NewObject(false);						// inactive until its fields are set
		Wars_TechTree tree = treeObject.AddComponent<Wars_TechTree>();
		tree.mainPanel = NewObject(false);
		tree.mainPanel.transform.localPosition = new Vector3(0, 0, 2);
		tree.blackScreen = NewTexture(0, 0, 800, 600);
		// Six select buttons at indexes 0 to 5, then the close button at index 6.
		tree.elements = new Wars_SceneElements.ELEMENT[7];
		panels = new Transform[6];
		selects = new GUITexture[6];
		icons = new Wars_MenuFunction.ITEMSLOT[6][];
		for (int i = 0; i < 6; i++) {
			panels[i] = NewObject(false).transform;
			// Nation i's button covers x from 100i to 100i+100 and y from 500 to 550, so the point
			// (250, 525) hits uk.
			selects[i] = NewTexture(100 * i, 500, 100, 50);
			// The button number carries the nation index.
			tree.elements[i] = new Wars_SceneElements.ELEMENT { texture = selects[i], type = 3, button = i };
			icons[i] = new Wars_MenuFunction.ITEMSLOT[2];
			for (int j = 0; j < 2; j++) {
				// Each nation gets two icons in the strip from y 300 to 400.
				icons[i][j] = new Wars_MenuFunction.ITEMSLOT { icon = NewTexture(100 * j, 300, 100, 100) };
			}
		}
		// Covers x 600 to 700 on the button row; button 10 is the one the tests click to close the
		// tree.
		tree.elements[6] = new Wars_SceneElements.ELEMENT { texture = NewTexture(600, 500, 100, 50), type = 3, button = 10 };
		tree.usPanel = panels[0]; tree.ijnPanel = panels[1]; tree.ukPanel = panels[2];
		tree.kmPanel = panels[3]; tree.snPanel = panels[4]; tree.rmPanel = panels[5];
		tree.usSelect = selects[0]; tree.ijnSelect = selects[1]; tree.ukSelect = selects[2];
		tree.kmSelect = selects[3]; tree.snSelect = selects[4]; tree.rmSelect = selects[5];
		tree.usIcons = icons[0]; tree.ijnIcons = icons[1]; tree.ukIcons = icons[2];
		tree.kmIcons = icons[3]; tree.snIcons = icons[4]; tree.rmIcons = icons[5];
		// Left limit of each nation's panel x, in nations order; the tests expect a uk panel to
		// stop at -3.
		tree.rightMax = new float[] { -4, -3, -3, -2, -1, -1 };
		// In the stub, SetActive(true) wakes each component that has not woken yet, so the tree's
		// Awake sees every field filled above.
		treeObject.SetActive(true);										// Awake
		return tree;
	}

	static string Describe (Wars_TechTree tree) {
		string shown = "", lit = "", iconsShown = "";
		for (int i = 0; i < 6; i++) {
			if (panels[i].gameObject.activeSelf) {
				shown += " " + nations[i] + " x " + Number(panels[i].localPosition.x);
			}
			// An exact float test: only a red of exactly 0.5 counts as lit.
			if (selects[i].color.r == 0.5f) {
				lit += " " + nations[i];
			}
			// A nation is listed when at least one of its icons is active.
			if (Array.Exists(icons[i], slot => slot.icon.gameObject.activeSelf)) {
				iconsShown += " " + nations[i];
			}
		}
		return "tree " + (tree.gameObject.activeSelf ? "on" : "off") + ", main " + (tree.mainPanel.activeSelf ? "open" : "closed")
			+ ", page " + tree.page + ", panel" + Or(shown) + ", lit" + Or(lit) + ", icons" + Or(iconsShown)
			+ ", black " + (tree.blackScreen.gameObject.activeSelf ? "on" : "off") + " z " + Number(tree.blackScreen.transform.position.z);
	}

	/// <summary>
	/// Each name arrives with a leading space, so an empty list becomes " none" to keep the
	/// spacing.
	/// </summary>
	static string Or (string names) { return names == "" ? " none" : names; }

	/// <summary>
	/// At most three decimals and no trailing zeros: -0.2f prints -0.2, and 0 prints 0.
	/// </summary>
	static string Number (float value) { return value.ToString("0.###", CultureInfo.InvariantCulture); }
}
