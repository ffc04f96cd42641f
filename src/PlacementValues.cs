/*
 * Keeps the grid's record of which cells are covered by a block, and starts the automatic block
 * sweep.
 */
using UnityEngine;
using System.Collections;

public class PlacementValues : MonoBehaviour
{
	ArrayList accompaniedValues;
	// Use this for initialization
	void Start ()
	{
		// allTiles is recreated empty on each scene start.
		AppController.allTiles = new ArrayList ();

	}
	/// <summary>
	/// Starts the sweep at the first block, which hands on through MoveNextTile; does nothing when
	/// allTiles is empty.
	/// </summary>
	void CallAiMovement()
	{
		if(AppController.allTiles.Count>0)
		{
			AppController.AITileCounter=0;
			GameObject temp=(GameObject)AppController.allTiles[0];
			temp.GetComponent<ItemMovement>().CheckAiMovement();
		}
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
	/// <summary>
	/// Runs through SendMessage after block moves. A cell under two blocks is listed twice, which
	/// only sets its flag again.
	/// </summary>
	public void ValuesPlacer()
	{
		accompaniedValues = new ArrayList ();
		GameObject[] tiles=GameObject.FindGameObjectsWithTag("Tiles");
		for(int i=0;i<transform.childCount;i++)
		{
			// Each cell is cleared before its overlap test, so cells a block has left end up
			// false.
			transform.GetChild(i).gameObject.GetComponent<GridTileScript>().isAccompanied=false;
			for(int j=0;j<tiles.Length;j++)
			{
				if(tiles[j].GetComponent<Collider2D>().bounds.
				   Intersects(transform.GetChild(i).gameObject.GetComponent<Collider2D>().bounds))
				{
					accompaniedValues.Add(transform.GetChild(i).gameObject);
				}
			}
		}
		for(int i=0;i<accompaniedValues.Count;i++)
		{
			GameObject obj=(GameObject)accompaniedValues[i];
			obj.GetComponent<GridTileScript>().isAccompanied=true;
		}
	}
}
