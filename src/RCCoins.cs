/*
 * Daily bonus amount: 100 coins, or 0 when the stored collection day equals today's yyyy-MM-dd
 * date.
 */
using UnityEngine;

/// <summary>
/// The daily bonus coins.
/// </summary>
public class RCCoins
{
	public const string collectedDay = "dailyBonusDay";

	public static string Today()
	{
		return System.DateTime.Today.ToString ("yyyy-MM-dd");
	}

	public static int CheckDailyCoins()
	{
		return PlayerPrefs.GetString (collectedDay) == Today () ? 0 : 100;
	}
}
