/*
 * Drives the game as a player would: each test loads scenes, taps or drags objects found by name
 * through the host, and then checks the board text, on-screen text, static flags and the saved
 * prefs file. The constructor runs before every test and resets the static state of AppController
 * to defaults, installs the scenes and boots the host on a new temp prefs file; Dispose deletes
 * that file afterwards. Tests must run one at a time because all of this state is static. One cell
 * is 1.08 world units, and a negative dy moves a block down the board rows.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Engine and game state are static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each job of the game driven through play's scenes and the host's input, as a player would.
/// </summary>
public class GameTests : IDisposable
{
	/// <summary>
	/// Six rows of six cells, with '.' for a free cell and one letter per block. This is the board
	/// that scene 2 opens on when no level is saved, so tests use it to check that undo, restart or
	/// replay has put everything back.
	/// </summary>
	const string Level1 = ".AAA.B\n.....B\nXX.C..\n...C.E\nDD.C.E\n......\n";
	/// <summary>
	/// Each test instance gets its own file, so saved keys such as Rated=1 never carry over into
	/// the next test.
	/// </summary>
	readonly string prefs = Path.Combine (Path.GetTempPath (), "prefs-" + Guid.NewGuid () + ".txt");

	public GameTests ()
	{
		// This sets every public field to its default: value types get a new zero instance and
		// reference types get null. The SetValue(null) call only works because the fields are
		// static.
		foreach (FieldInfo field in typeof (AppController).GetFields ())
			field.SetValue (null, field.FieldType.IsValueType ? Activator.CreateInstance (field.FieldType) : null);
		// These two lines override the reset defaults for the starting state the tests expect.
		AppController.isMusic = true;
		EscapeScript.isRatus = false;
		Scenes.Install ();
		Host.Boot (prefs);
	}

	public void Dispose ()
	{
		File.Delete (prefs);
	}

	static void Open (int scene)
	{
		// The half-second wait lets the scene's start-up run before any lookup or tap.
		Application.LoadLevel (scene);
		Host.Wait (0.5f);
	}

	static void Tap (string name)
	{
		// The tap lands on the object's world position, so the object must be active or Find
		// returns null and this throws.
		Host.Tap (GameObject.Find (name).transform.position);
	}

	static void Drag (string name, float dx, float dy)
	{
		Host.Drag (GameObject.Find (name).transform.position, dx, dy);
	}

	static string Text (string name)
	{
		return GameObject.Find (name).GetComponent<Text> ().text;
	}

	static bool Shown (string name)
	{
		return GameObject.Find (name) != null;
	}

	/// <summary>
	/// Saved keys show up as "key=value" text, which the asserts match with Contains.
	/// </summary>
	string Saved ()
	{
		return File.ReadAllText (prefs);
	}

	static void Solve ()
	{
		// Moving C down one cell frees row 2 past X. Dragging X four cells (4.32) then takes it
		// off the board, and the wait lets the solved handling finish.
		Drag ("C", 0, -1.08f);
		Drag ("X", 4.32f, 0);
		Host.Wait (1.3f);
	}

	[Fact]
	public void SplashLoadsTheMainMenuAfterFiveSeconds ()
	{
		// Scene 0 is still loaded at 4.9 seconds and switches only when 5 seconds are reached.
		Host.Wait (4.9f);
		Assert.Equal ("Splash", Application.loadedLevelName);
		Host.Wait (0.1f);
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void MusicButtonTogglesSpriteAndSound ()
	{
		Open (1);
		GameObject music = GameObject.Find ("Music");
		Assert.True (music.GetComponent<AudioSource> ().isPlaying);
		Tap ("Music");
		Assert.False (AppController.isMusic);
		Assert.False (music.GetComponent<AudioSource> ().isPlaying);
		Assert.Equal ("musicOff", music.GetComponent<SpriteRenderer> ().sprite.name);
		Tap ("Music");
		Assert.True (music.GetComponent<AudioSource> ().isPlaying);
		Assert.Equal ("musicOn", music.GetComponent<SpriteRenderer> ().sprite.name);
	}

	[Fact]
	public void PlayButtonLoadsItsModeAfterThePressEffect_NotWhileTheExitDialogIsOpen ()
	{
		Open (1);
		// While the exit dialog is open, taps on PlayEasy and Music do nothing, so the scene and
		// isMusic stay unchanged.
		Host.Back ();
		Tap ("PlayEasy");
		Tap ("Music");
		Host.Wait (0.2f);
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Assert.True (AppController.isMusic);
		Host.Back ();
		Tap ("PlayHard");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		// The hard mode scene loads only after the 0.1-second press effect.
		Host.Wait (0.1f);
		Assert.Equal ("Hardmode", Application.loadedLevelName);
	}

	[Fact]
	public void BackKeyTogglesTheRateDialogQuitsOnceRatedAndLeavesAGame ()
	{
		Open (1);
		Assert.Equal (9f / 16f, Camera.main.aspect);
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Host.Back ();
		Assert.True (Shown ("ExitDialog"));
		Host.Back ();
		Assert.False (Shown ("ExitDialog"));
		Open (2);
		Host.Back ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		// Once Rated is 1, pressing Back on the menu quits instead of opening the dialog.
		PlayerPrefs.SetInt ("Rated", 1);
		Host.Back ();
		Assert.True (Host.quit);
	}

	[Fact]
	public void RateButtonsSaveRatedOpenTheStoreAndHideTheirDialog ()
	{
		Open (1);
		Host.Back ();
		Tap ("Rate");
		Assert.Contains ("Rated=1", Saved ());
		// The host records each opened URL as one output line, so exactly one line means the store
		// was opened once.
		Assert.Equal ("URL opened: market://details?id=" + Scenes.GameId, Assert.Single (Host.output));
		Assert.False (Shown ("ExitDialog"));
		Open (2);
		// Fun shows the rate dialog, and its RateNow button adds a second URL line.
		GameObject.Find ("RatePrompt").SendMessage ("Fun");
		Tap ("RateNow");
		Assert.Equal (2, Host.output.Count);
		Assert.False (Shown ("RateDialog"));
	}

	[Fact]
	public void ExitButtonQuits ()
	{
		Open (1);
		Host.Back ();
		Tap ("Exit");
		Assert.True (Host.quit);
	}

	[Fact]
	public void BoardShowsTheSavedLevelWithItsNumberMovesAndRecord ()
	{
		// Saved index 1 is shown as level number 2.
		PlayerPrefs.SetInt ("easyUnBlockMe", 1);
		Open (2);
		Assert.Equal ("A..B..\nA..B..\nA.XX..\n...CCC\n......\n......\n", Scenes.Board ());
		Assert.Equal ("2", Text ("LevelNumber"));
		Assert.Equal ("0", Text ("MovesText"));
		Assert.Equal ("Record:-- /1", Text ("recordText"));
	}

	[Fact]
	public void DragMovesABlockIntoFreeCellsAndCountsTheMove ()
	{
		Open (2);
		Drag ("C", 0, -1.08f);
		Assert.Equal (".AAA.B\n.....B\nXX....\n...C.E\nDD.C.E\n...C..\n", Scenes.Board ());
		Assert.Equal ("1", Text ("MovesText"));
		// With no block left on the board, every cell is free again.
		foreach (GameObject block in GameObject.FindGameObjectsWithTag ("Tiles"))
			block.SetActive (false);
		// ValuesPlacer works out cell occupancy again from the blocks that are still active.
		GameObject grid = GameObject.Find ("Grid");
		grid.SendMessage ("ValuesPlacer");
		for (int i = 0; i < grid.transform.childCount; i++)
			Assert.False (grid.transform.GetChild (i).GetComponent<GridTileScript> ().isAccompanied);
	}

	[Fact]
	public void UndoPutsTheLastBlockBack ()
	{
		Open (2);
		Drag ("C", 0, -1.08f);
		Tap ("Undo");
		Assert.Equal (Level1, Scenes.Board ());
		Assert.Equal ("0", Text ("MovesText"));
	}

	[Fact]
	public void RestartReloadsTheLevel ()
	{
		Open (2);
		Drag ("C", 0, -1.08f);
		Tap ("Restart");
		Assert.Equal (Level1, Scenes.Board ());
	}

	[Fact]
	public void NextAndPreviousSaveTheLevelAndReload_PreviousHiddenOnTheFirst ()
	{
		Open (3);
		Assert.False (Shown ("Previous"));
		// Stepping forward saves the new level index in the hard mode key.
		Tap ("Next");
		Assert.Contains ("difficultUnBlockMe=1", Saved ());
		Assert.Equal ("2", Text ("LevelNumber"));
		Tap ("Previous");
		Assert.Equal ("1", Text ("LevelNumber"));
		Assert.False (Shown ("Previous"));
		// Next on the last level goes on to the first.
		PlayerPrefs.SetInt ("difficultUnBlockMe", 2499);
		Open (3);
		Tap ("Next");
		// The saved index wraps around to 0, which is shown as level 1.
		Assert.Contains ("difficultUnBlockMe=0", Saved ());
		Assert.Equal ("1", Text ("LevelNumber"));
	}

	[Fact]
	public void PauseOpensItsDialogWhichResumesWarnsBeforeReplayAndLeaves ()
	{
		Open (2);
		Tap ("Pause");
		// The 0.2-second wait gives the pause dialog time to open before it is tapped or checked.
		Host.Wait (0.2f);
		Assert.True (Shown ("PauseDialog") && Shown ("DialogBackground"));
		Tap ("Resume");
		Assert.False (Shown ("PauseDialog") || Shown ("DialogBackground") || AppController.isGamePause);
		Tap ("Pause");
		Host.Wait (0.2f);
		Tap ("Replay");
		Assert.True (Shown ("ReplayWarning") && !Shown ("PauseDialog"));
		Tap ("ReplayNo");
		// ReplayNo also clears the isExitDialoge flag, not just the warning.
		Assert.False (Shown ("ReplayWarning") || AppController.isExitDialoge);
		Drag ("C", 0, -1.08f);
		Tap ("Pause");
		Host.Wait (0.2f);
		Tap ("Replay");
		Tap ("ReplayYes");
		Assert.Equal (Level1, Scenes.Board ());
		Tap ("Pause");
		Host.Wait (0.2f);
		Tap ("Menu");
		Host.Wait (0.1f);
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void SolvingSavesTheNextLevelAndShowsTheSolvedDialog ()
	{
		Open (2);
		Solve ();
		Assert.Equal (".AAA.B\n.....B\n......\n...C.E\nDD.C.E\n...C..\n", Scenes.Board ());
		Assert.True (Shown ("SolvedDialog"));
		// Two drags equal the perfect count of 2, so the first and third stars both show.
		Assert.Equal ("2", Text ("CurrentMoves"));
		Assert.Equal ("2", Text ("PerfectMoves"));
		Assert.True (Shown ("Star1") && Shown ("Star3"));
		Assert.Contains ("easyUnBlockMe=1", Saved ());
		Assert.Contains ("easyUnblockCleared=1", Saved ());
		Tap ("Continue");
		Host.Wait (0.1f);
		Assert.Equal ("2", Text ("LevelNumber"));
	}

	[Fact]
	public void AutoStepMovesEachFreeBlockOneCell_AgainOnTheNextSend ()
	{
		Open (2);
		// After 5 seconds every block that can move has moved one cell. For example, A goes from
		// columns 1–3 to 2–4, and after the second send to 3–5.
		GameObject.Find ("Grid").SendMessage ("CallAiMovement");
		Host.Wait (5);
		Assert.Equal ("..AAA.\n...C.B\n.XXC.B\n...C..\n.DD..E\n.....E\n", Scenes.Board ());
		GameObject.Find ("Grid").SendMessage ("CallAiMovement");
		Host.Wait (5);
		Assert.Equal ("...AAA\n......\nXX.C.B\n...C.B\nDD.C.E\n.....E\n", Scenes.Board ());
	}

	[Fact]
	public void RateDialogOpensDuringPlayWhenTheStartCountIsReached_UnlessRated ()
	{
		AppController.rateUsCounter = 9999999;
		Open (2);
		Assert.True (Shown ("RateDialog"));
		// Opening the dialog resets the counter to 0. With Rated set, the same counter no longer
		// opens it.
		Assert.Equal (0, AppController.rateUsCounter);
		AppController.rateUsCounter = 9999999;
		PlayerPrefs.SetInt ("Rated", 1);
		Open (2);
		Assert.False (Shown ("RateDialog"));
	}

	[Fact]
	public void BlocksStopAtOtherBlocksAndTheEdge_AcrossAndDown_TwoAndThreeLong ()
	{
		Open (2);
		// X is asked to go three cells but stops after one, at C in column 3. D is already against
		// the left edge and stays put. A stops at columns 2–4 because B is in column 5.
		Drag ("X", 3.24f, 0);
		Drag ("D", -1.08f, 0);
		Drag ("A", 3.24f, 0);
		Assert.Equal ("..AAAB\n.....B\n.XXC..\n...C.E\nDD.C.E\n......\n", Scenes.Board ());
		Drag ("C", 0, 3.24f);
		Drag ("B", 0, 1.08f);
		Drag ("B", 0, -3.24f);
		Assert.Equal ("..AAA.\n...C.B\n.XXC.B\n...C.E\nDD...E\n......\n", Scenes.Board ());
		Drag ("A", -3.24f, 0);
		Drag ("C", 0, -3.24f);
		Assert.Equal ("AAA...\n.....B\n.XX..B\n...C.E\nDD.C.E\n...C..\n", Scenes.Board ());
	}

	[Fact]
	public void AMoveCountsOnlyPastOneCell ()
	{
		Open (2);
		Drag ("C", 0, -1.08f);
		// A drag of less than one cell (0.6) still snaps X one cell but does not count as a move.
		// A full 1.08 drag does count.
		Drag ("X", 0.6f, 0);
		Assert.Equal (".XX...", Scenes.Board ().Split ('\n') [2]);
		Assert.Equal ("1", Text ("MovesText"));
		Drag ("X", 1.08f, 0);
		Assert.Equal ("..XX..", Scenes.Board ().Split ('\n') [2]);
		Assert.Equal ("2", Text ("MovesText"));
	}

	[Fact]
	public void BestMovesReplacedOnlyByFewer_KeptOnlyInHardMode ()
	{
		Open (2);
		Solve ();
		// Solving in scene 2 never writes a hardMovesLevel key.
		Assert.DoesNotContain ("hardMovesLevel", Saved ());
		Open (3);
		Drag ("A", 1.08f, 0);
		Solve ();
		Assert.Contains ("hardMovesLevel0=3", Saved ());
		PlayerPrefs.SetInt ("difficultUnBlockMe", 0);
		Open (3);
		Solve ();
		Assert.Contains ("hardMovesLevel0=2", Saved ());
		PlayerPrefs.SetInt ("difficultUnBlockMe", 0);
		Open (3);
		Drag ("A", 1.08f, 0);
		Solve ();
		// The 3-move solve does not replace the stored best of 2. The dialog shows both counts and
		// leaves Star1 hidden.
		Assert.Contains ("hardMovesLevel0=2", Saved ());
		Assert.Equal ("3", Text ("CurrentMoves"));
		Assert.Equal ("2", Text ("PreviousMoves"));
		Assert.False (Shown ("Star1"));
	}

	[Fact]
	public void TapsAreIgnoredWhilePausedOrWhileTheReplayWarningIsOpen ()
	{
		Open (2);
		Tap ("Pause");
		Host.Wait (0.2f);
		// While paused, both the drag and Next are ignored.
		Drag ("C", 0, -1.08f);
		Tap ("Next");
		Assert.Equal (Level1, Scenes.Board ());
		Assert.Equal ("1", Text ("LevelNumber"));
		Tap ("Resume");
		Drag ("C", 0, -1.08f);
		Tap ("Pause");
		Host.Wait (0.2f);
		Tap ("Replay");
		// With the replay warning open, Undo is ignored, so C stays moved.
		Tap ("Undo");
		Assert.NotEqual (Level1, Scenes.Board ());
	}
}
