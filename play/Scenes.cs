/*
 * Builds each scene by build index from code: 0 splash, 1 main menu, and 2 and 3 the game, each
 * told its own index. Every builder makes objects through Make and its helpers, adds the scripts
 * and sets their fields. Buttons take x positions from a counter that MainCamera resets, so each
 * builder calls MainCamera before any Button. Level turns layout text into prefab blocks, and
 * Board reads the live blocks back by collider overlap with the grid cells.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes by build index, built as the Unity editor's scenes and prefabs would hold them (those
/// are not part of the scripts): every script placed where its job runs, its fields wired.
/// </summary>
public static class Scenes
{
	public const string GameId = "com.example.puzzle";
	/// <summary>
	/// Cells are 1 wide at this pitch, leaving a 0.08 gap between neighbours.
	/// </summary>
	const float Pitch = 1.08f;

	// A few levels as layout text, rows from the top split by '/': a letter a block, X the solver.
	static readonly (string layout, int par)[] levels = {
		(".AAA.B/.....B/XX.C../...C.E/DD.C.E/......", 2),
		("A..B../A..B../A.XX../...CCC/....../......", 1),
		("..A.../..A.../XXA.../....../BBB.../......", 3),
	};

	/// <summary>
	/// Button adds 1.5 before use, so after the reset to 8 a scene's buttons sit at x 9.5, 11, 12.5
	/// and so on, clear of the board, which ends near x 5.9.
	/// </summary>
	static float buttonX;

	public static void Install ()
	{
		// The order is the build index that SwitchScene.level, GoToLevel and the dialog buttons
		// refer to; the game entries pass 2 or 3 so Replay and Continue reload the same scene.
		Host.scenes = new (string, System.Action)[] {
			("Splash", Splash),
			("MainMenu", MainMenu),
			("Freemode", () => Game (2)),
			("Hardmode", () => Game (3)),
		};
	}

	static void Splash ()
	{
		MainCamera ();
		Make ("Splash", 0, 0).AddComponent<splashScript> ();
		Picture ("Logo", "splash");
	}

	static void MainMenu ()
	{
		MainCamera ().AddComponent<multiRez> ();
		GameObject exitDialog = Dialog ("ExitDialog");
		exitDialog.AddComponent<setDialogeBool> ();
		EscapeScript back = Make ("Back", 0, 0).AddComponent<EscapeScript> ();
		back.isMainMenu = true;
		back.rateUsDialog = exitDialog;

		GameObject music = Button ("Music");
		music.AddComponent<SpriteRenderer> ().sprite = new Sprite { name = "musicOn" };
		music.AddComponent<mainMenuMisic> ().offMusic = new Sprite { name = "musicOff" };
		SwitchScene easy = Button ("PlayEasy").AddComponent<SwitchScene> ();
		easy.level = 2;
		easy.isMainMenu = true;
		SwitchScene hard = Button ("PlayHard").AddComponent<SwitchScene> ();
		hard.level = 3;
		hard.isMainMenu = true;
		RateUs rate = Button ("RateUs").AddComponent<RateUs> ();
		rate.GameId = GameId;
		rate.dialog = exitDialog;

		// Buttons parented to the dialog are inactive while it is closed, so tap cannot find them
		// until it opens.
		RateUs rateInDialog = Button ("Rate", exitDialog).AddComponent<RateUs> ();
		rateInDialog.GameId = GameId;
		rateInDialog.dialog = exitDialog;
		rateInDialog.isRateUsDialog = true;
		Button ("Exit", exitDialog).AddComponent<exitScreen> ();
	}

	static void Game (int scene)
	{
		GameObject camera = MainCamera ();
		camera.AddComponent<multiRez> ();
		cameraGameOverCheck check = camera.AddComponent<cameraGameOverCheck> ();

		GameObject grid = Make ("Grid", 0, 0);
		grid.AddComponent<PlacementValues> ();
		// Cells are children in row-major order: i = 8 gives column 2, row 1, at (2.16, -1.08).
		// GridTileScript and Board rely on this order.
		for (int i = 0; i < 36; i++) {
			GameObject cell = Make ("Cell" + i, i % 6 * Pitch, -(i / 6) * Pitch, grid);
			cell.AddComponent<BoxCollider2D> ();
			cell.AddComponent<GridTileScript> ();
		}
		GameObject data = Make ("Data", 0, 0);
		Data boards = data.AddComponent<Data> ();
		movesData pars = data.AddComponent<movesData> ();
		// Only the first 100 entries are filled, and the rest stay null. Entries past the three
		// layouts reuse an earlier prefab and par by index mod 3: i = 5 takes Level3 with par 3.
		boards.levelValue = new GameObject[2500];
		pars.levelMoves = new int[2500];
		for (int i = 0; i < 100; i++) {
			boards.levelValue [i] = i < levels.Length ? Level ("Level" + (i + 1), levels [i].layout) : boards.levelValue [i % levels.Length];
			pars.levelMoves [i] = levels [i % levels.Length].par;
		}
		// The y of -2.16 is row 2, the row that holds X in every layout. An x of 5.8 and a width
		// of 0.2 put the line inside the right edge of that row's last cell.
		Make ("FinishLine", 5.8f, -2 * Pitch).AddComponent<BoxCollider2D> ().size = new Vector2 (0.2f, 0.8f);

		EscapeScript back = Make ("Back", 0, 0).AddComponent<EscapeScript> ();
		back.GoToLevel = 1;
		Label ("LevelNumber").AddComponent<setLevelNumber> ();
		Label ("MovesText").AddComponent<UiTextManagement> ();
		Label ("recordText").AddComponent<UiTextManagement> ();
		Stars ("RecordStar", null, false);

		Button ("Undo").AddComponent<RestoreOneMove> ().grid = grid;
		Button ("Restart").AddComponent<refreshLevel> ();
		Button ("Previous").AddComponent<loadLevel> ().isLeft = true;
		Button ("Next").AddComponent<loadLevel> ();

		check.dbBg = Picture ("DialogBackground", "shade");
		check.dbBg.SetActive (false);

		GameObject pause = Dialog ("PauseDialog");
		Button ("Pause").AddComponent<PauseGame> ().pauseDialoge = pause;
		GameObject warning = Dialog ("ReplayWarning");
		warning.AddComponent<setDialogeBool> ();
		Button ("Resume", pause).AddComponent<exitDialoge> ();
		Button ("Replay", pause).AddComponent<ReplayScript> ().warning = warning;
		Button ("Menu", pause).AddComponent<ChangeSceneFromDialoge> ().level = 1;
		Button ("ReplayYes", warning).AddComponent<switchSceneDb> ().level = scene;
		// ReplayNo sits under an extra holder inside the warning, not directly under it.
		Button ("ReplayNo", Make ("ReplayButtons", 0, 0, warning)).AddComponent<exitDialoge> ().hasParent = true;

		check.puzzleSolved = Dialog ("SolvedDialog");
		Label ("CurrentMoves", check.puzzleSolved).AddComponent<UiTextManagement> ();
		Label ("PerfectMoves", check.puzzleSolved).AddComponent<UiTextManagement> ();
		Label ("PreviousMoves", check.puzzleSolved).AddComponent<UiTextManagement> ();
		Stars ("Star", check.puzzleSolved, true);
		Button ("Continue", check.puzzleSolved).AddComponent<ChangeSceneFromDialoge> ().level = scene;

		GameObject rateDialog = Dialog ("RateDialog");
		Make ("RatePrompt", 0, 0).AddComponent<ShowRateUSDialogeDuringGamePlay> ().rateUsDialoge = rateDialog;
		RateUsBtn rate = Button ("RateNow", rateDialog).AddComponent<RateUsBtn> ();
		rate.GameId = GameId;
		rate.dialog = rateDialog;
		Button ("Later", rateDialog).AddComponent<exitDialoge> ();
	}

	/// <summary>
	/// A level prefab: each block centred as ItemMovement.Start expects, 2 long on its right or top
	/// cell, 3 long on its middle one, in front of the cells.
	/// </summary>
	static GameObject Level (string name, string layout)
	{
		// Prefab takes the level out of the roots, and its blocks are its children, so none of
		// them are in the scene until the level is instantiated.
		GameObject level = Host.Prefab (new GameObject (name));
		string[] rows = layout.Split ('/');
		// Letters are kept in order of first appearance, which sets the order of the block
		// children.
		List<char> letters = new List<char> ();
		foreach (char c in layout)
			if (char.IsLetter (c) && !letters.Contains (c))
				letters.Add (c);
		foreach (char letter in letters) {
			List<(int row, int col)> cells = new List<(int, int)> ();
			// The layout must have 6 rows of 6 characters. Cells are gathered row-major, so
			// cells[0] is the top or left end.
			for (int r = 0; r < 6; r++)
				for (int c = 0; c < 6; c++)
					if (rows [r] [c] == letter)
						cells.Add ((r, c));
			// Each letter needs at least two cells; its first two decide the direction.
			bool across = cells [0].row == cells [1].row;
			(int row, int col) at = cells.Count == 2 && !across ? cells [0] : cells [1];
			GameObject block = Make (letter.ToString (), 0, 0, level);
			block.tag = "Tiles";
			// A z of -1 puts the block in front of the cells at z 0, so OverlapPoint returns the
			// block, not the cell beneath it.
			block.transform.localPosition = new Vector3 (at.col * Pitch, -at.row * Pitch, -1);
			// A 3-long block is 2.9 long, reaching 1.45 from its centre: past the inner edges of
			// its neighbour cells at 0.58, short of the next cells at 1.66. The width of 0.8 stays
			// clear of the rows above and below.
			float length = cells.Count - 0.1f;
			block.AddComponent<BoxCollider2D> ().size = across ? new Vector2 (length, 0.8f) : new Vector2 (0.8f, length);
			block.AddComponent<AudioSource> ();
			ItemMovement move = block.AddComponent<ItemMovement> ();
			move.canMovexAxis = across;
			move.canMoveyAxis = !across;
			move.isTwoTiler = cells.Count == 2;
			move.isPuzzleSolver = letter == 'X';
		}
		return level;
	}

	/// <summary>
	/// The board as the player sees it: a row of 6 a line, each cell the letter of the block on it.
	/// </summary>
	public static string Board ()
	{
		GameObject grid = GameObject.Find ("Grid");
		// Scenes without a grid, the splash and the menu, print no board.
		if (!grid)
			return "";
		string board = "";
		for (int i = 0; i < grid.transform.childCount; i++) {
			char shown = '.';
			Bounds cell = grid.transform.GetChild (i).GetComponent<Collider2D> ().bounds;
			// When several blocks overlap a cell, the last one found gives the letter.
			foreach (GameObject block in GameObject.FindGameObjectsWithTag ("Tiles"))
				if (block.GetComponent<Collider2D> ().bounds.Intersects (cell))
					shown = block.name [0];
			board += shown + (i % 6 == 5 ? "\n" : "");
		}
		return board;
	}

	static GameObject MainCamera ()
	{
		GameObject camera = Make ("Main Camera", 0, 0);
		// The tag lets Camera.main find it, and its AudioSource is the one the click sound plays.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
		camera.AddComponent<AudioSource> ();
		buttonX = 8;
		return camera;
	}

	static GameObject Make (string name, float x, float y, GameObject parent = null)
	{
		GameObject go = new GameObject (name);
		// The parent is set before the position, so x and y are world coordinates even for
		// children.
		if (parent)
			go.transform.parent = parent.transform;
		go.transform.position = new Vector3 (x, y, 0);
		return go;
	}

	/// <summary>
	/// A button: a box of its own off the board, with a click sound.
	/// </summary>
	static GameObject Button (string name, GameObject parent = null)
	{
		GameObject button = Make (name, buttonX += 1.5f, 0, parent);
		button.AddComponent<BoxCollider2D> ();
		button.AddComponent<AudioSource> ();
		return button;
	}

	static GameObject Label (string name, GameObject parent = null)
	{
		GameObject label = Make (name, 0, 3, parent);
		label.AddComponent<Text> ();
		return label;
	}

	static GameObject Picture (string name, string sprite, GameObject parent = null)
	{
		GameObject picture = Make (name, 0, 0, parent);
		picture.AddComponent<SpriteRenderer> ().sprite = new Sprite { name = sprite };
		return picture;
	}

	static void Stars (string name, GameObject parent, bool isDbStar)
	{
		for (int i = 0; i < 3; i++) {
			setStars star = Picture (name + (i + 1), "star", parent).AddComponent<setStars> ();
			star.starCounter = 2 * i;
			star.isDbStar = isDbStar;
		}
	}

	/// <summary>
	/// A dialog, closed at the start.
	/// </summary>
	static GameObject Dialog (string name)
	{
		GameObject dialog = Make (name, 0, 0);
		dialog.tag = "Dialog";
		// While a scene is being built Notify does nothing, so closing the dialog here fires no
		// OnDisable.
		dialog.SetActive (false);
		return dialog;
	}
}
