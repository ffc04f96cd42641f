using UnityEngine;

/// <summary>
/// One cell of the grid, whose rows are 6 children wide; ValuesPlacer marks it while a block covers it.
/// </summary>
public class GridTileScript : MonoBehaviour
{
	public bool isAccompanied;

	/// <summary>
	/// True when the neighbour cell in the one direction asked is on the board and not accompanied.
	/// </summary>
	public bool canObjectMove (bool right, bool left, bool up, bool down)
	{
		Transform grid = transform.parent;
		int index = 0;
		while (grid.GetChild (index) != transform)
			index++;
		int next = -1;
		if (right && index % 6 < 5)
			next = index + 1;
		else if (left && index % 6 > 0)
			next = index - 1;
		else if (up && index >= 6)
			next = index - 6;
		else if (down && index + 6 < grid.childCount)
			next = index + 6;
		return next >= 0 && !grid.GetChild (next).GetComponent<GridTileScript> ().isAccompanied;
	}
}
