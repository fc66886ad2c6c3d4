/*
 * Level selection page; world holds the world SelectWorld_BM chose.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour
{
	public static int SelectedLevel;
	public int world;

	public void Open()
	{
		gameObject.SetActive (true);
	}
}
