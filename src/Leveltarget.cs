/// <summary>
/// A level's target.
/// </summary>
public class Leveltarget
{
	public static bool isreset;
}
