/*
 * OpenMenu hides the daily challenge page and shows the menu again.
 */
using UnityEngine;

public class DailyChallangePage_BM : MonoBehaviour
{
	public static bool isDailyChalLevelPlaying;

	public void OpenMenu()
	{
		gameObject.SetActive (false);
		MenuPage.instance.Open ();
	}
}
