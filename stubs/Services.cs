// Stand-ins for the ads, rating and Google Play Games services: they log what they would open.
using UnityEngine;

public class MyAdsManager : MonoBehaviour
{
	public static MyAdsManager myScript;
	public bool rated;

	void Awake() => myScript = this;
	public void MenuAd(int id) => Debug.Log ("ad: menu " + id);
	public bool CheckIfRated() => rated;
}

public class BtnAct_AdsRelated : MonoBehaviour
{
	public static BtnAct_AdsRelated myScript;

	void Awake() => myScript = this;
	public void Call_AchShow() => Debug.Log ("open: achievements");
	public void Call_LbShow() => Debug.Log ("open: leaderboards");
	public void Call_MoreGames() => Debug.Log ("open: more games");
}

public class GooglePlayGamesHandler
{
	public static GooglePlayGamesHandler Instance = new ();
	public bool isSignIn;
}

public class PluginManager
{
	public static PluginManager Instance = new ();

	public void GoogleSignIn() => GooglePlayGamesHandler.Instance.isSignIn ^= true;
}
