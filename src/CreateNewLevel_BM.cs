/*
 * Back hides this page and reopens the user levels page via MenuPage.instance.
 */
using UnityEngine;

public class CreateNewLevel_BM : MonoBehaviour
{
	public void Back()
	{
		gameObject.SetActive (false);
		MenuPage.instance.userLevelsScriptRef.Open ();
	}
}
