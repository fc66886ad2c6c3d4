/// <summary>
/// An edited level.
/// </summary>
public class prevCreated
{
	public static bool lvledit;
}
