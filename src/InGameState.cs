/// <summary>
/// How a game session ended; Main and the tests set it before the scene runs.
/// </summary>
public enum InGameState
{
	Nothing, LevelComplete, LevelFail, Pause
}
