/*
 * Discount popup whose Close only hides it, opening no other page.
 */
using UnityEngine;

public class DiscountPop_BM : MonoBehaviour
{
	public void Close()
	{
		gameObject.SetActive (false);
	}
}
