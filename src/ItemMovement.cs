/*
 * Drags one sliding block of a grid puzzle along its allowed axis and snaps it to grid cells when
 * the touch ends. Update first plays the exit slide, then starts a drag on click by pushing the
 * block and its position onto AppController's undo lists. While the grid cell's canObjectMove
 * allows, it moves the block each frame. On release it counts the move, snaps the block, checks
 * the finish line and calls the grid's ValuesPlacer to refresh cell occupancy. LoadNextPuzzle runs
 * one second after a solve to save progress and show the dialog, while CheckAiMovement,
 * AIxMovement, AIyMovement and MoveNextTile chain one step per block of AppController.allTiles,
 * half a second apart.
 */
using UnityEngine;
using System.Collections;

public class ItemMovement : MonoBehaviour
{
	/// <summary>
	/// Distance from the pointer to the block at drag start, added back to the pointer each frame
	/// so the block keeps its grip point instead of jumping under the pointer.
	/// </summary>
	Vector3 offset;
	public GameObject grid;
	/// <summary>
	/// Pointer position at drag start; the pointer must move more than 0.3 units from it along an
	/// axis before a direction is picked.
	/// </summary>
	Vector2 initPos;
	/// <summary>
	/// Pointer position on the last dragged frame, used on release to pick the snap direction with
	/// the same 0.3 dead zone.
	/// </summary>
	Vector2 lastMousePos;
	/// <summary>
	/// Block's local position at drag start; a release counts as a move only if the block ended
	/// more than 1 unit from it.
	/// </summary>
	Vector3 tileInitPos;
	public bool canMove;
	/// <summary>
	/// Index of the grid child the block overlaps, shared by the drag frames, the release snap and
	/// CheckAiMovement. Loops with a break store the first overlapping cell and loops without one
	/// the last, so for a block over several cells the two differ.
	/// </summary>
	int counter;
	public bool canMovexAxis;
	public bool canMoveyAxis;
	/// <summary>
	/// Two-cell blocks sit half a cell off, so their snaps use -0.44/+0.64 in x or a 0.5 shift in y
	/// instead of the +0.1 x nudge of other blocks.
	/// </summary>
	public bool isTwoTiler;
	/// <summary>
	/// Marks the block whose overlap with FinishLine on release ends the puzzle.
	/// </summary>
	public bool isPuzzleSolver;
	/// <summary>
	/// True from the click that starts a drag until the touch ends.
	/// </summary>
	public bool detected;
	public GameObject finishLine;
	public ArrayList thisTileMovement;
	/// <summary>
	/// Interpolation factor of the exit slide, rising from 0 to 1 in steps of 0.02.
	/// </summary>
	float timer;
	/// <summary>
	/// Set on a solve; Update then slides the block out toward local x = 10.
	/// </summary>
	public bool canGoOut;

	// Use this for initialization
	void Start ()
	{
		thisTileMovement=new ArrayList();
		// Every block runs this, so the shared move counter and the undo lists start empty on each
		// scene load, before any drag can add to them.
		AppController.movesConducted=0;
				// Two-tile blocks are shifted back by half a cell so they straddle two grid cells;
				// vertical and three-tile blocks get a +0.1 x nudge that the snap code below repeats.
				if(isTwoTiler)
		{
			if(canMovexAxis)
			{
				transform.position=new Vector3(transform.position.x-0.44f,transform.position.y,transform.position.z);
			}
			if(canMoveyAxis)
			{
				transform.position=new Vector3(transform.position.x,transform.position.y-0.5f,transform.position.z);
			}
		}
		if(canMoveyAxis)
		{
			transform.position=new Vector3(transform.position.x+0.1f,transform.position.y,transform.position.z);
		}
		if(canMovexAxis)
		{
			if(!isTwoTiler)
			{
				transform.position=new Vector3(transform.position.x+0.1f,transform.position.y,transform.position.z);
			}
		}
		AppController.lastPosition=new ArrayList ();
		AppController.lastTileMoved=new ArrayList ();
		if(isPuzzleSolver)
		{
			// Only the solver block looks up FinishLine, since only it reads it on release.
			finishLine=GameObject.Find("FinishLine");
		}
		grid = GameObject.Find ("Grid");
		// Marks the cells under this block as covered as soon as it is placed.
		GridPlacement ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Exit slide: each frame moves x a fraction timer of the remaining way to 10, and timer
		// reaches 1 after 50 frames. For example, at timer 0.5 a block at x 4 moves to 7.
		if(canGoOut)
		{
			if(timer<1)
			{
				transform.localPosition=new Vector3(Mathf.Lerp(transform.localPosition.x,10,timer),transform.localPosition.y,transform.localPosition.z);
				timer+=0.02f;
			}
			else
			{
				canGoOut=false;
				timer=0;
			}
		}
		// A drag starts only on a click on this block while no exit dialog, game over or pause is
		// active and no drag is already under way.
		if(Utility.isClicked_2D (GetComponent<Collider2D>())&&!AppController.isExitDialoge&&
		   !detected&&!AppController.isGameOver&&!AppController.isGamePause)
		{
			detected=true;
			if(AppController.isMusic)
			{
				GetComponent<AudioSource>().Play();
			}
			tileInitPos=transform.localPosition;
			// The block and its pre-drag position are pushed together so the two undo lists stay
			// index-aligned for RestoreOneMove.
			AppController.lastPosition.Add(transform.localPosition);
			AppController.lastTileMoved.Add(this.gameObject);
			offset = new Vector2(transform.localPosition.x-Utility.getPositionVector2().x,transform.localPosition.y-Utility.getPositionVector2().y);
			
			initPos=Utility.getPositionVector2();
		}

		if(detected)
		{
			// touchPos is the position at the start of this frame, so the clamps below cap each
			// frame's movement at 0.5 units from where the block already is.
			Vector3 touchPos=transform.localPosition;
			// canMove is recomputed every frame and stays false while the pointer is inside the
			// 0.3 dead zone, which keeps the block still for small jitters.
			canMove=false;
			if(canMoveyAxis)
			{
				// Pointer more than 0.3 below its start: the last overlapping cell is queried with
				// the fourth flag. The flags are ordered right, left, up, down, by the names
				// CheckAiMovement gives them.
				if(initPos.y-0.3f>Utility.getPositionVector2().y)
				{
					for(int i=0;i<grid.transform.childCount;i++)
					{
						if(GetComponent<Collider2D>().bounds.Intersects(grid.transform.GetChild(i).gameObject.GetComponent<Collider2D>().bounds))
						{
							counter=i;
						}
					}
					canMove=grid.transform.GetChild(counter).gameObject.GetComponent<GridTileScript>().canObjectMove(false,false,false,true);
					
					// When blocked, the block is pinned to the y of the cell six indices before
					// counter, the neighbouring row; two-tilers keep their -0.5 offset.
					if(!canMove)
					{
						if(!isTwoTiler)
						{
							transform.localPosition=new Vector3(transform.localPosition.x,grid.transform.GetChild(counter-6).transform.localPosition.y,transform.localPosition.z);
						}
						else
						{
							transform.localPosition=new Vector3(transform.localPosition.x,grid.transform.GetChild(counter-6).transform.localPosition.y-0.5f,transform.localPosition.z);
						}
					}
				}
				else if(initPos.y+0.3f<Utility.getPositionVector2().y)
				{
					// Upward drag uses the first overlapping cell, and a blocked block is pinned
					// to the row six indices after it.
					for(int i=0;i<grid.transform.childCount;i++)
					{
						if(GetComponent<Collider2D>().bounds.Intersects(grid.transform.GetChild(i).gameObject.GetComponent<Collider2D>().bounds))
						{
							counter=i;
							break;
						}
					}
					canMove=grid.transform.GetChild(counter).gameObject.GetComponent<GridTileScript>().canObjectMove(false,false,true,false);
					if(!canMove)
					{
						if(!isTwoTiler)
						{
							transform.localPosition=new Vector3(transform.localPosition.x,grid.transform.GetChild(counter+6).transform.localPosition.y,transform.localPosition.z);
						}
						else
						{
							transform.localPosition=new Vector3(transform.localPosition.x,grid.transform.GetChild(counter+6).transform.localPosition.y+0.5f,transform.localPosition.z);
						}
					}
				}
				// Follows the pointer along y with the grab offset, clamped to 0.5 either side of
				// this frame's start. Example: touchPos.y 2, offset.y 0.2 and pointer y 3 give
				// 3.2, clamped to 2.5.
				if(canMove)
				{
					if(!isTwoTiler)
					{
						transform.localPosition=new Vector3(transform.localPosition.x,
						                                    Mathf.Clamp(offset.y+Utility.getPositionVector2().y,touchPos.y-0.5f,touchPos.y+0.5f),
						                                    transform.position.z);
					}
					else
					{
						transform.localPosition=new Vector3(transform.localPosition.x,
						                                    Mathf.Clamp(offset.y+Utility.getPositionVector2().y,touchPos.y-0.5f,touchPos.y+0.5f),
						                                    transform.position.z);
					}
				}
				
			}
			if(canMovexAxis)
			{
				// Leftward drag uses the first overlapping cell and the left flag. A blocked
				// single block is pinned to cell counter+1's x plus 0.1, a two-tiler to counter's
				// x plus 0.64.
				if(initPos.x-0.3f>Utility.getPositionVector2().x)
				{
					for(int i=0;i<grid.transform.childCount;i++)
					{
						if(GetComponent<Collider2D>().bounds.Intersects(grid.transform.GetChild(i).gameObject.GetComponent<Collider2D>().bounds))
						{
							counter=i;
							break;
						}
					}
					canMove=grid.transform.GetChild(counter).gameObject.GetComponent<GridTileScript>().canObjectMove(false,true,false,false);
					if(!canMove)
					{
						if(!isTwoTiler)
						{
							transform.localPosition=new Vector3(grid.transform.GetChild(counter+1).transform.localPosition.x+0.1f,transform.localPosition.y,transform.localPosition.z);
						}
						else
						{
							transform.localPosition=new Vector3(grid.transform.GetChild(counter).transform.localPosition.x+0.64f,transform.localPosition.y,transform.localPosition.z);
						}
					}
				}
				else if(initPos.x+0.3f<Utility.getPositionVector2().x)
				{
					// Rightward drag uses the last overlapping cell and the right flag. A blocked
					// block is pinned to counter-1's x plus 0.1, or to counter's x minus 0.44 for
					// a two-tiler.
					for(int i=0;i<grid.transform.childCount;i++)
					{
						if(GetComponent<Collider2D>().bounds.Intersects(grid.transform.GetChild(i).gameObject.GetComponent<Collider2D>().bounds))
						{
							counter=i;
						}
					}
					canMove=grid.transform.GetChild(counter).gameObject.GetComponent<GridTileScript>().canObjectMove(true,false,false,false);
					if(!canMove)
					{
						if(!isTwoTiler)
						{
							transform.localPosition=new Vector3(grid.transform.GetChild(counter-1).transform.localPosition.x+0.1f,transform.localPosition.y,transform.localPosition.z);
						}
						else
						{
							transform.localPosition=new Vector3(grid.transform.GetChild(counter).transform.localPosition.x-0.44f,transform.localPosition.y,transform.localPosition.z);
						}
					}
				}
				// Follows the pointer along x, clamped the same way as the y case.
				if(canMove)
				{
					if(!isTwoTiler)
					{
						transform.localPosition=new Vector3(Mathf.Clamp(offset.x+Utility.getPositionVector2().x,touchPos.x-0.5f,touchPos.x+0.5f),
						                                    transform.localPosition.y,
						                                    transform.position.z);
					}
					transform.localPosition=new Vector3(Mathf.Clamp(offset.x+Utility.getPositionVector2().x,touchPos.x-0.5f,touchPos.x+0.5f),
					                                    transform.localPosition.y,
					                                    transform.position.z);
				}
			}
				// The release step picks the snap direction from this pointer position rather than
				// from the block's position.
				lastMousePos=Utility.getPositionVector2();
			
						
		}
		// Release handling runs once per drag, on the frame the first touch reports Ended.
		if(Utility.getTouched_Phase2D(0)==TouchPhase.Ended && detected)
		{
			if(canMovexAxis)
			{
				// A move counts only if the block ended more than 1 unit from its drag start. For
				// example, x 1.1 to 2.2 counts and 1.1 to 1.9 does not; the y case below uses the
				// same test.
				if(transform.localPosition.x>tileInitPos.x+1 ||transform.localPosition.x<tileInitPos.x-1)
				{
					AppController.movesConducted++;	
				}
				// The last drag direction picks a cell relative to counter from the final drag
				// frame, and the block takes both that cell's x and y. A release whose last
				// pointer position is inside the 0.3 dead zone leaves the block where it is.
				if(isTwoTiler)
				{
					if(lastMousePos.x>initPos.x+0.3f)
					{
						transform.localPosition=new Vector3(grid.transform.GetChild(counter).transform.localPosition.x-0.44f,grid.transform.GetChild(counter).transform.localPosition.y,transform.localPosition.z);
					}
					else if(lastMousePos.x<initPos.x-0.3f)
					{
						transform.localPosition=new Vector3(grid.transform.GetChild(counter).transform.localPosition.x+0.64f,grid.transform.GetChild(counter).transform.localPosition.y,transform.localPosition.z);
					}
				}
				else
				{
					if(lastMousePos.x>initPos.x+0.3f)
					{
						transform.localPosition=new Vector3(grid.transform.GetChild(counter-1).transform.localPosition.x+0.1f,grid.transform.GetChild(counter-1).transform.localPosition.y,transform.localPosition.z);
					}
					else if(lastMousePos.x<initPos.x-0.3f)
					{
						transform.localPosition=new Vector3(grid.transform.GetChild(counter+1).transform.localPosition.x+0.1f,grid.transform.GetChild(counter+1).transform.localPosition.y,transform.localPosition.z);
					}
				}
			}
			if(canMoveyAxis)
			{
				if(transform.localPosition.y>tileInitPos.y+1 ||transform.localPosition.y<tileInitPos.y-1)
				{
					AppController.movesConducted++;	
				}
				// Vertical snaps use the cells six indices away with a +0.1 x nudge, plus a 0.5 y
				// shift for two-tilers.
				if(isTwoTiler)
				{
					if(lastMousePos.y<initPos.y-0.3f)
					{
						transform.localPosition=new Vector3(grid.transform.GetChild(counter-6).transform.localPosition.x+0.1f,grid.transform.GetChild(counter-6).transform.localPosition.y-0.5f,transform.localPosition.z);
					}
					else if(lastMousePos.y>initPos.y+0.3f)
					{
						transform.localPosition=new Vector3(grid.transform.GetChild(counter+6).transform.localPosition.x+0.1f,grid.transform.GetChild(counter+6).transform.localPosition.y+0.5f,transform.localPosition.z);
					}
				}
				else
				{
					if(lastMousePos.y<initPos.y-0.3f)
					{
						transform.localPosition=new Vector3(grid.transform.GetChild(counter-6).transform.localPosition.x+0.1f,grid.transform.GetChild(counter-6).transform.localPosition.y,transform.localPosition.z);
					}
					else if(lastMousePos.y>initPos.y+0.3f)
					{
						transform.localPosition=new Vector3(grid.transform.GetChild(counter+6).transform.localPosition.x+0.1f,grid.transform.GetChild(counter+6).transform.localPosition.y,transform.localPosition.z);
					}
				}
			}
			// Clearing detected ends the drag, so the next frame needs a fresh click on this
			// block.
			detected=false;
			canMove=false;
			//             === finished ===
			if(isPuzzleSolver)
			{
				// A solve sets isGameOver, which blocks new drags, starts the exit slide and
				// schedules LoadNextPuzzle one second later.
				if(GetComponent<Collider2D>().bounds.Intersects(finishLine.GetComponent<Collider2D>().bounds))
				{
					AppController.isGameOver=true;
					canGoOut=true;
					Invoke("LoadNextPuzzle",1);
					Debug.Log("*****Puzzle Solved*****");
				}
			}
			// Refreshes occupancy after every release so the next canObjectMove checks see the new
			// layout.
			GridPlacement();
		}	
	}
	/// <summary>
	/// levelPlaying is incremented first, so levelPlaying-1 below is the level just finished.
	/// </summary>
	void LoadNextPuzzle()
	{
		AppController.levelPlaying++;
		// In Freemode, easyUnblockCleared keeps the highest level reached and easyUnBlockMe the
		// level to open next; the hard keys in the else branch work the same way.
		if(Application.loadedLevelName=="Freemode")
		{
			if(!PlayerPrefs.HasKey("easyUnblockCleared"))
			{
				PlayerPrefs.SetInt("easyUnblockCleared",AppController.levelPlaying);
				PlayerPrefs.SetInt("easyUnBlockMe",AppController.levelPlaying);
				PlayerPrefs.Save();
			}
			else if(AppController.levelPlaying>PlayerPrefs.GetInt("easyUnblockCleared"))
			{
				PlayerPrefs.SetInt("easyUnblockCleared",AppController.levelPlaying);
				PlayerPrefs.SetInt("easyUnBlockMe",AppController.levelPlaying);
				PlayerPrefs.Save();
			}
			else
			{
				PlayerPrefs.SetInt("easyUnBlockMe",AppController.levelPlaying);
				PlayerPrefs.Save();
			}
			// Level numbers wrap at 2500: the level resets to 0 and that is saved as the next
			// level, while the cleared key keeps the value just written.
			if(AppController.levelPlaying>=2500)
			{
				
				AppController.levelPlaying=0;
				PlayerPrefs.SetInt("easyUnBlockMe",AppController.levelPlaying);
				PlayerPrefs.Save();
			}
		}
		else
		{
			// hardMovesLevel plus the level number keeps the fewest moves for that level. With a
			// record of 12, a solve in 9 stores 9 and a solve in 14 keeps 12.
			if(PlayerPrefs.HasKey("hardMovesLevel"+(AppController.levelPlaying-1)))
			{
				if(PlayerPrefs.GetInt("hardMovesLevel"+(AppController.levelPlaying-1))>
				   AppController.movesConducted)
				{
					PlayerPrefs.SetInt("hardMovesLevel"+(AppController.levelPlaying-1),AppController.movesConducted);
					PlayerPrefs.Save();
				}	
			}
			else
			{
				PlayerPrefs.SetInt("hardMovesLevel"+(AppController.levelPlaying-1),AppController.movesConducted);
				PlayerPrefs.Save();
			}
			if(!PlayerPrefs.HasKey("hardUnblockCleared"))
			{
				PlayerPrefs.SetInt("hardUnblockCleared",AppController.levelPlaying);
				PlayerPrefs.SetInt("difficultUnBlockMe",AppController.levelPlaying);
				PlayerPrefs.Save();
			}
			else if(AppController.levelPlaying>PlayerPrefs.GetInt("hardUnblockCleared"))
			{
				PlayerPrefs.SetInt("hardUnblockCleared",AppController.levelPlaying);
				PlayerPrefs.SetInt("difficultUnBlockMe",AppController.levelPlaying);
				PlayerPrefs.Save();
			}
			else
			{
				PlayerPrefs.SetInt("difficultUnBlockMe",AppController.levelPlaying);
				PlayerPrefs.Save();
			}
			if(AppController.levelPlaying>=2500)
			{
				
				AppController.levelPlaying=0;
				PlayerPrefs.SetInt("difficultUnBlockMe",AppController.levelPlaying);
				PlayerPrefs.Save();
			}
		}
		// Shows the solved dialog and clears isGameOver so input works again.
		Camera.main.GetComponent<cameraGameOverCheck>().SetDbBg();
		AppController.isGameOver=false;
	}
	void GridPlacement()
	{
		// The Grid's ValuesPlacer recomputes which cells are covered.
		grid.SendMessage ("ValuesPlacer");
	}
	/// <summary>
	/// Tests both directions along the block's axis and moves one cell if either is free, otherwise
	/// passes straight to the next block. The right and down checks use the last overlapping cell
	/// and the left and up checks the first, as in the drag code.
	/// </summary>
	public void CheckAiMovement()
	{
		if(canMovexAxis)
		{
			for(int i=0;i<grid.transform.childCount;i++)
			{
				if(GetComponent<Collider2D>().bounds.Intersects(grid.transform.GetChild(i).gameObject.GetComponent<Collider2D>().bounds))
				{
					counter=i;
				}
			}
			bool right=grid.transform.GetChild(counter).gameObject.GetComponent<GridTileScript>().canObjectMove(true,false,false,false);
			for(int i=0;i<grid.transform.childCount;i++)
			{
				if(GetComponent<Collider2D>().bounds.Intersects(grid.transform.GetChild(i).gameObject.GetComponent<Collider2D>().bounds))
				{
					counter=i;
					break;
				}
			}
			bool left=grid.transform.GetChild(counter).gameObject.GetComponent<GridTileScript>().canObjectMove(false,true,false,false);
			if(right||left)
			{
				AIxMovement(right,left);
			}
			else
			{
				MoveNextTile();
			}
		}
		else if(canMoveyAxis)
		{
			for(int i=0;i<grid.transform.childCount;i++)
			{
				if(GetComponent<Collider2D>().bounds.Intersects(grid.transform.GetChild(i).gameObject.GetComponent<Collider2D>().bounds))
				{
					counter=i;
				}
			}
			bool down=grid.transform.GetChild(counter).gameObject.GetComponent<GridTileScript>().canObjectMove(false,false,false,true);
			for(int i=0;i<grid.transform.childCount;i++)
			{
				if(GetComponent<Collider2D>().bounds.Intersects(grid.transform.GetChild(i).gameObject.GetComponent<Collider2D>().bounds))
				{
					counter=i;
					break;
				}
			}
			bool up=grid.transform.GetChild(counter).gameObject.GetComponent<GridTileScript>().canObjectMove(false,false,true,false);
			if(up||down)
			{
				AIyMovement(up,down);
			}
			else
			{
				MoveNextTile();
			}
		}
	}
	/// <summary>
	/// Right takes precedence over left; the next block is scheduled 0.5 s later so each step is
	/// visible.
	/// </summary>
	void AIxMovement(bool right,bool left)
	{
		int temp=0;
		if(right)
		{
			for(int i=0;i<grid.transform.childCount;i++)
			{
				if(GetComponent<Collider2D>().bounds.
				   Intersects(grid.transform.GetChild(i).transform.gameObject.GetComponent<Collider2D>().bounds))
				{
					temp=i;
				}
			}
			if(isTwoTiler)
			{
				// A two-tiler moving right lands 0.43 left of the cell after the last overlapped
				// one, keeping its half-cell offset.
				transform.localPosition=new Vector3(grid.transform.GetChild(temp+1).transform.localPosition.x-0.43f,
				                                    grid.transform.GetChild(temp+1).transform.localPosition.y,
				                                    transform.localPosition.z);
			}
			else
			{
				transform.localPosition=new Vector3(grid.transform.GetChild(temp).transform.localPosition.x,
				                                    grid.transform.GetChild(temp).transform.localPosition.y,
				                                    transform.localPosition.z);
			}
			GridPlacement();
			Invoke("MoveNextTile",0.5f);
		}
		else if(left)
		{
			for(int i=0;i<grid.transform.childCount;i++)
			{
				if(GetComponent<Collider2D>().bounds.
				   Intersects(grid.transform.GetChild(i).transform.gameObject.GetComponent<Collider2D>().bounds))
				{
					temp=i;
					break;
				}
			}
			if(!isTwoTiler)
			{
				transform.localPosition=new Vector3(grid.transform.GetChild(temp).transform.localPosition.x,
				                                    grid.transform.GetChild(temp).transform.localPosition.y,
				                                    transform.localPosition.z);
			}
			else
			{
				// Moving left, a two-tiler lands 0.65 right of the cell before the first
				// overlapped one.
				transform.localPosition=new Vector3(grid.transform.GetChild(temp-1).transform.localPosition.x+0.65f,
				                                    grid.transform.GetChild(temp-1).transform.localPosition.y,
				                                    transform.localPosition.z);
			}
			GridPlacement();
			Invoke("MoveNextTile",0.5f);
		}
	}
	/// <summary>
	/// Same pattern on y with up before down: up uses the first overlapping cell and the row six
	/// indices before it, down the last cell and six after.
	/// </summary>
	void AIyMovement(bool up,bool down)
	{
		int temp=0;
		if(up)
		{
			for(int i=0;i<grid.transform.childCount;i++)
			{
				if(GetComponent<Collider2D>().bounds.
				   Intersects(grid.transform.GetChild(i).gameObject.GetComponent<Collider2D>().bounds))
				{
					temp=i;
					break;
				}
			}
			if(isTwoTiler)
			{
				transform.localPosition=new Vector3(grid.transform.GetChild(temp-6).transform.localPosition.x,
				                                    grid.transform.GetChild(temp-6).transform.localPosition.y-0.5f,
				                                    transform.localPosition.z);
			}
			else
			{
				transform.localPosition=new Vector3(grid.transform.GetChild(temp).transform.localPosition.x+0.1f,
				                                    grid.transform.GetChild(temp).transform.localPosition.y,
				                                    transform.localPosition.z);
			}
			GridPlacement();
			Invoke("MoveNextTile",0.5f);
		}
		else if(down)
		{
			for(int i=0;i<grid.transform.childCount;i++)
			{
				if(GetComponent<Collider2D>().bounds.
				   Intersects(grid.transform.GetChild(i).gameObject.GetComponent<Collider2D>().bounds))
				{
					temp=i;
				}
			}
			if(isTwoTiler)
			{
				transform.localPosition=new Vector3(grid.transform.GetChild(temp+6).transform.localPosition.x,
				                                    grid.transform.GetChild(temp+6).transform.localPosition.y+0.5f,
				                                    transform.localPosition.z);
			}
			else
			{
				transform.localPosition=new Vector3(grid.transform.GetChild(temp).transform.localPosition.x+0.1f,
				                                    grid.transform.GetChild(temp).transform.localPosition.y,
				                                    transform.localPosition.z);
			}
			GridPlacement();
			Invoke("MoveNextTile",0.5f);
		}
	}
	void MoveNextTile()
	{
		// The chain ends once the counter reaches allTiles.Count.
		AppController.AITileCounter++;
		if(AppController.allTiles.Count>AppController.AITileCounter)
		{
			GameObject temp=(GameObject)AppController.allTiles[AppController.AITileCounter];
			temp.GetComponent<ItemMovement>().CheckAiMovement();
		}
	}
}
