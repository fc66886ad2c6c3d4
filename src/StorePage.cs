/*
 * Store page, also used for packs; Close returns to the menu.
 */
using UnityEngine;

public class StorePage : MonoBehaviour
{
	public void Open()
	{
		gameObject.SetActive (true);
	}

	public void Close()
	{
		gameObject.SetActive (false);
		MenuPage.instance.Open ();
	}
}
