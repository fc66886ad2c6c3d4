/// <summary>
/// How the last game session ended.
/// </summary>
public class StaticVariables
{
	public static InGameState eGameState;
}
