using UnityEngine;

/// <summary>
/// A checkpoint trigger.
/// </summary>
public class triggercheck
{
	public static Vector3 savepos;
}
