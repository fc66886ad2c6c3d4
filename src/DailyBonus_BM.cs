/*
 * Daily bonus popup: Open shows it and marks it seen; Close pays CheckDailyCoins before storing
 * today, so only a day's first close pays.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyBonus_BM : MonoBehaviour
{
	public static bool dailyBonusOpened;
	public Text rewardTxt;

	public void Open()
	{
		gameObject.SetActive (true);
		dailyBonusOpened = true;
	}

	public void Close()
	{
		gameObject.SetActive (false);
		int coins = RCCoins.CheckDailyCoins ();
		PlayerPrefs.SetString (RCCoins.collectedDay, RCCoins.Today ());
		StoreManager.AddCoins (coins, true);
	}
}
