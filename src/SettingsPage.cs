/*
 * Settings page; OpenMenu also hides level and world selection, so the menu is left alone.
 */
using UnityEngine;

public class SettingsPage : MonoBehaviour
{
	public void Open()
	{
		gameObject.SetActive (true);
	}

	public void OpenMenu()
	{
		gameObject.SetActive (false);
		MenuPage.instance.lvlSelection.gameObject.SetActive (false);
		MenuPage.instance.selectWorldRef.gameObject.SetActive (false);
		MenuPage.instance.Open ();
	}
}
