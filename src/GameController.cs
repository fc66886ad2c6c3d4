using UnityEngine;

/// <summary>
/// The game's state.
/// </summary>
public class GameController
{
	public static Vector3 savepoint;
}
