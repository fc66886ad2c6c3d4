/*
 * Login popup; Close hides it and opens no other page.
 */
using UnityEngine;

public class logInPage_BM : MonoBehaviour
{
	public void Close()
	{
		gameObject.SetActive (false);
	}
}
