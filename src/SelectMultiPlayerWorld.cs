/*
 * Multiplayer world page; OpenWoldSelection swaps it for the single-player world page.
 */
using UnityEngine;

public class SelectMultiPlayerWorld : MonoBehaviour
{
	public void Open()
	{
		gameObject.SetActive (true);
	}

	public void OpenWoldSelection()
	{
		gameObject.SetActive (false);
		MenuPage.instance.selectWorldRef.Open ();
	}
}
