using System.Collections;

/// <summary>
/// Game state shared by the scripts; it lasts across scene loads.
/// </summary>
public class AppController
{
	public static bool isMusic = true;
	public static bool isGameOver;
	public static bool isProcessing;
	public static bool isGamePause;
	public static bool isDialogue;
	public static bool isExitDialoge;
	public static bool chartBoostMainMenu;

	public static int levelPlaying;
	public static int moves;				// par moves of the level playing
	public static int movesConducted;
	public static int rateUsCounter;
	public static int AITileCounter;

	public static ArrayList allTiles;		// the blocks, in the order the automatic steps take them
	public static ArrayList lastTileMoved;	// undo history: the block dragged
	public static ArrayList lastPosition;	// undo history: its local position before the drag
}
