using UnityEngine;

/// <summary>
/// Pointer and click-sound helpers; the mouse stands for the touch.
/// </summary>
public class Utility
{
	/// <summary>
	/// True on the frame the pointer goes down, when this collider is the one under the pointer.
	/// </summary>
	public static bool isClicked_2D (Collider2D collider)
	{
		return Input.GetMouseButtonDown (0) && collider != null && Physics2D.OverlapPoint (getPositionVector2 ()) == collider;
	}

	/// <summary>
	/// The pointer in world units.
	/// </summary>
	public static Vector2 getPositionVector2 ()
	{
		return Camera.main.ScreenToWorldPoint (Input.mousePosition);
	}

	public static TouchPhase getTouched_Phase2D (int index)
	{
		if (Input.GetMouseButtonDown (0))
			return TouchPhase.Began;
		if (Input.GetMouseButtonUp (0))
			return TouchPhase.Ended;
		if (Input.GetMouseButton (0))
			return TouchPhase.Moved;
		return TouchPhase.Canceled;
	}

	/// <summary>
	/// The click sound, from the main camera's AudioSource, when music is on.
	/// </summary>
	public static void SoundPollInitCall ()
	{
		if (AppController.isMusic)
			Camera.main.GetComponent<AudioSource> ().Play ();
	}
}
