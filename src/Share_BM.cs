/*
 * Share popup; Close hides it without opening any other page.
 */
using UnityEngine;

public class Share_BM : MonoBehaviour
{
	public void Close()
	{
		gameObject.SetActive (false);
	}
}
