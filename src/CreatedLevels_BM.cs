/*
 * Back hides this page and reopens the user levels page.
 */
using UnityEngine;

public class CreatedLevels_BM : MonoBehaviour
{
	public void Back()
	{
		gameObject.SetActive (false);
		MenuPage.instance.userLevelsScriptRef.Open ();
	}
}
