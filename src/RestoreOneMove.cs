/*
 * Undo button: each press moves the most recently dragged block back to its position from before
 * that drag.
 */
using UnityEngine;

public class RestoreOneMove : MonoBehaviour
{
	public GameObject grid;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Utility.isClicked_2D (GetComponent<Collider2D>())&&
		   !AppController.isExitDialoge&&!AppController.isGameOver)
		{
			if(AppController.lastTileMoved.Count>0)
			{
				// The last entries of the two parallel lists belong to the same drag, so both are
				// read and removed together, and one is taken off movesConducted.
				GameObject movedObj=(GameObject)AppController.lastTileMoved[AppController.lastTileMoved.Count-1];
				Vector3 previousPosition=(Vector3)AppController.lastPosition[AppController.lastPosition.Count-1];
				AppController.movesConducted--;
				movedObj.transform.localPosition=previousPosition;
				AppController.lastTileMoved.RemoveAt(AppController.lastTileMoved.Count-1);
				AppController.lastPosition.RemoveAt(AppController.lastPosition.Count-1);
				// Recomputes cell occupancy for the restored layout.
				grid.SendMessage("ValuesPlacer");
			}
		}
	}
}
