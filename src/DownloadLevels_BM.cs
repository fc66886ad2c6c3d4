/*
 * Back hides the download page and returns to user levels.
 */
using UnityEngine;

public class DownloadLevels_BM : MonoBehaviour
{
	public void Back()
	{
		gameObject.SetActive (false);
		MenuPage.instance.userLevelsScriptRef.Open ();
	}
}
