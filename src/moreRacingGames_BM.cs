/*
 * More-games popup whose Close only hides it.
 */
using UnityEngine;

public class moreRacingGames_BM : MonoBehaviour
{
	public void Close()
	{
		gameObject.SetActive (false);
	}
}
