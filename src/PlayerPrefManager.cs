/*
 * Key names and int helpers over PlayerPrefs; an int array is stored one key per element, the key
 * name with the index appended.
 */
using UnityEngine;

public class PlayerPrefManager
{
	public const string AllbikesDone = "AllbikesDone", levels_Wa_Unlocked = "levels_Wa_Unlocked",
		levels_Wb_Unlocked = "levels_Wb_Unlocked", bikesUnlocked = "bikesUnlocked", totalCoinsHave = "totalCoinsHave";

	public static int getIntVal(string key, int defaultVal)
	{
		return PlayerPrefs.GetInt (key, defaultVal);
	}

	/// <summary>
	/// Missing elements read as defaultVal; count 4 on bikesUnlocked reads bikesUnlocked0 to
	/// bikesUnlocked3.
	/// </summary>
	public static int[] getIntArrayVal(string key, int defaultVal, int count)
	{
		int[] values = new int[count];
		for (int i = 0; i < count; i++)
			values [i] = getIntVal (key + i, defaultVal);
		return values;
	}

	public static void setIntArrayVal(string key, int[] values)
	{
		for (int i = 0; i < values.Length; i++)
			PlayerPrefs.SetInt (key + i, values [i]);
	}
}
