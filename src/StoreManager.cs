/*
 * AddCoins adds to the stored coins, 0 when unset, and saves only if save is true.
 */
using UnityEngine;

public class StoreManager
{
	public static void AddCoins(int coins, bool save)
	{
		PlayerPrefs.SetInt (PlayerPrefManager.totalCoinsHave, PlayerPrefManager.getIntVal (PlayerPrefManager.totalCoinsHave, 0) + coins);
		if (save)
			PlayerPrefs.Save ();
	}
}
