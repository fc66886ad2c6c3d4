/// <summary>
/// The rider's trigger.
/// </summary>
public class BodyTriggerCs
{
	public static bool EditorlevelComplete, Islevelcompleted;
}
