/*
 * Upgrade page; OpenLvlSelection swaps it for the level selection page.
 */
using UnityEngine;

public class UpgradePage : MonoBehaviour
{
	public void Open()
	{
		gameObject.SetActive (true);
	}

	public void OpenLvlSelection()
	{
		gameObject.SetActive (false);
		MenuPage.instance.lvlSelection.Open ();
	}
}
