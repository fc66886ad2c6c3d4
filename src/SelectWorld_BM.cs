/*
 * World selection page: OpenLevelSelection sets the chosen world on the level page before showing
 * it, and OpenMenu returns to the menu.
 */
using UnityEngine;

public class SelectWorld_BM : MonoBehaviour
{
	public void Open()
	{
		gameObject.SetActive (true);
	}

	public void OpenMenu()
	{
		gameObject.SetActive (false);
		MenuPage.instance.Open ();
	}

	public void OpenLevelSelection(int world)
	{
		gameObject.SetActive (false);
		MenuPage.instance.lvlSelection.world = world;
		MenuPage.instance.lvlSelection.Open ();
	}
}
