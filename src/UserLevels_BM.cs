/*
 * User levels page that toggles userLevelsPop rather than its own object; BuildScene makes them
 * the same.
 */
using UnityEngine;

public class UserLevels_BM : MonoBehaviour
{
	public GameObject userLevelsPop;

	public void Open()
	{
		userLevelsPop.SetActive (true);
	}

	public void OpenWorldSelection()
	{
		userLevelsPop.SetActive (false);
		MenuPage.instance.selectWorldRef.Open ();
	}
}
