using UnityEngine;

public class GameManager {
	public static GameManager Instance = new GameManager ();
	// where a dragged piece goes back to
	public Vector3 is_old_position;
}
