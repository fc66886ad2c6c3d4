/*
 * Rate-us popup; Close just hides it and opens nothing else.
 */
using UnityEngine;

public class RateUs_BM : MonoBehaviour
{
	public void Close()
	{
		gameObject.SetActive (false);
	}
}
