/// <summary>
/// The level editor.
/// </summary>
public class MainView
{
	public static bool nowinTestMode;
}
