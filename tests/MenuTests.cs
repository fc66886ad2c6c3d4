/*
 * Tests build the menu through Program.BuildScene, advance the stub player loop and check the
 * active pages, stored coins, flags the entry sets and what the stubs log. The constructor clears
 * prefs and static flags and sends console output into log. Play rebuilds the scene each time
 * while prefs, static flags and the loop clock carry over, so a second Play in one test acts like
 * a relaunch.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	System.IO.StringWriter log = new ();
	MenuManager m;
	MenuPage menu => MenuPage.instance;

	// The daily bonus counts as seen, unless a test says not.
	public MenuTests()
	{
		// Clears only the in-memory prefs, so each test starts with no coins, dates or unlocks.
		PlayerPrefs.DeleteAll ();
		DailyBonus_BM.dailyBonusOpened = true;
		GooglePlayGamesHandler.Instance.isSignIn = false;
		StaticVariables.eGameState = InGameState.Nothing;
		Console.SetOut (log);
	}

	void Play(float seconds = 10)
	{
		m = Program.BuildScene ();
		PlayerLoop.Run (seconds);
	}

	static GameObject Page(string name) => Program.pages.First (p => p.name == name);

	// Less the welcome popup and the unlock-all offer, last in the list.
	static string Open() => string.Join (" ", Program.pages.SkipLast (2).Where (p => p.activeSelf).Select (p => p.name));

	static int Coins() => PlayerPrefs.GetInt (PlayerPrefManager.totalCoinsHave);

	/// <summary>
	/// LevelComplete expects the menu plus level selection on world 1, LevelFail the upgrade page
	/// alone, and Nothing the menu with world 0.
	/// </summary>
	[Theory]
	[InlineData (InGameState.Nothing, "menu")]
	[InlineData (InGameState.LevelComplete, "menu levels")]
	[InlineData (InGameState.LevelFail, "upgrade")]
	public void EntryPage(InGameState state, string open)
	{
		StaticVariables.eGameState = state;
		Play ();
		Assert.Equal (open, Open ());
		Assert.Equal (state == InGameState.LevelComplete ? 1 : 0, m.lvlScriptRef.world);
	}

	/// <summary>
	/// In these rows the unlock-all offer is hidden only when AllbikesDone is "true" and world A
	/// reaches 21 or world B 15.
	/// </summary>
	[Theory]
	[InlineData ("true", 21, 1, false)]
	[InlineData ("true", 1, 15, false)]
	[InlineData ("true", 20, 14, true)]
	[InlineData ("false", 21, 15, true)]
	public void EntryUpkeep(string allBikes, int worldA, int worldB, bool unlockAllShown)
	{
		PlayerPrefs.SetString (PlayerPrefManager.AllbikesDone, allBikes);
		PlayerPrefs.SetInt (PlayerPrefManager.levels_Wa_Unlocked, worldA);
		PlayerPrefs.SetInt (PlayerPrefManager.levels_Wb_Unlocked, worldB);
		PlayerPrefManager.setIntArrayVal (PlayerPrefManager.bikesUnlocked, new[] { 1, 1, 0 });
		Screen.sleepTimeout = 0;
		MainView.nowinTestMode = true;
		Play (0.1f);
		Assert.Equal (unlockAllShown, Page ("unlockAll").activeSelf);
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.False (MainView.nowinTestMode);
		// Bikes are seeded 1,1,0 and expected back as 0,1,0,1; the default of 5 would show for any
		// index left unwritten.
		Assert.Equal (new[] { 0, 1, 0, 1 }, PlayerPrefManager.getIntArrayVal (PlayerPrefManager.bikesUnlocked, 5, 4));
	}

	[Fact]
	public void DailyBonusOnceARunAndPaidOnceADay()
	{
		DailyBonus_BM.dailyBonusOpened = false;
		Play ();
		Assert.Equal (RCCoins.CheckDailyCoins () + "", m.dailyBonusRef.rewardTxt.text);
		Play ();
		Assert.Equal ("menu", Open ());
		m.dailyBonusRef.Close ();
		// 5100 is the 5000 that FirstLaunch expects after a run, plus the 100 CheckDailyCoins pays
		// before today is stored.
		Assert.Equal (5100, Coins ());
		DailyBonus_BM.dailyBonusOpened = false;
		// With today stored, CheckDailyCoins gives 0, and the popup is expected to stay shut
		// despite the reset flag.
		Play ();
		Assert.Equal ("menu", Open ());
	}

	[Fact]
	public void FirstLaunch()
	{
		// The welcome popup is expected on the first run only; the second Play sees the prefs the
		// first left.
		Play ();
		Assert.True (Page ("welcome").activeSelf);
		Play ();
		Assert.False (Page ("welcome").activeSelf);
		Assert.Equal (5000, Coins ());
	}

	[Fact]
	public void MenuAd()
	{
		Play ();
		Assert.Contains ("ad: menu 1", log.ToString ());
	}

	[Fact]
	public void BackKeyClosesOnePopupAPressInOrder()
	{
		DailyBonus_BM.dailyBonusOpened = false;
		Play ();
		// Store, share and daily bonus are open; each CheckBack is expected to close one, store
		// first, then share.
		m.OpenStore ();
		Page ("share").SetActive (true);
		m.CheckBack ();
		Assert.Equal ("menu share dailyBonus", Open ());
		m.CheckBack ();
		Assert.Equal ("menu dailyBonus", Open ());
		m.CheckBack ();
		Assert.False (m.CheckAllPops ());
	}

	[Fact]
	public void MenuIntro()
	{
		// On the running clock: the title height after 0.1 s, camera turned and prop at x -540 by
		// 6.9 s, camera on the second point by 7.1 s, then the prop home and sign-in text set 2 s
		// later.
		Play (0.1f);
		Vector3 look = menu.myCamera.transform.forward;
		Assert.Equal (637, menu.titleNew.transform.position.y);
		PlayerLoop.Run (6.8f);
		Assert.NotEqual (look, menu.myCamera.transform.forward);
		Assert.Equal (-540, menu.objectsType1 [0].transform.position.x);
		PlayerLoop.Run (0.2f);
		Assert.Equal (menu.Mypoints [1].transform.position, menu.myCamera.transform.position);
		GooglePlayGamesHandler.Instance.isSignIn = true;
		PlayerLoop.Run (2);
		Assert.Equal (0, menu.objectsType1 [0].transform.position.x);
		Assert.Equal ("SignOut", menu.signInBtn.text);
	}

	/// <summary>
	/// Each row closes the menu, opens one page alone, presses the named button through
	/// Program.Press and expects these open pages, with isMenuOpen true only when they start with
	/// menu.
	/// </summary>
	[Theory]
	[InlineData ("menu", "OpenLevelSelection", "levels")]
	[InlineData ("menu", "OpenWorldSelection:false", "worlds")]
	[InlineData ("menu", "OpenWorldSelection:true", "multiplayerWorlds")]
	[InlineData ("logIn", "OpenLogInPop", "multiplayerWorlds")]
	[InlineData ("menu", "OpenSettings", "settings")]
	[InlineData ("menu", "OpenUserLevels", "menu userLevels")]
	[InlineData ("menu", "Close", "")]
	[InlineData ("menu", "OpenStore", "store")]
	[InlineData ("menu", "OpenPack", "pack")]
	[InlineData ("levels", "CheckBack", "menu")]
	[InlineData ("upgrade", "CheckBack", "levels")]
	[InlineData ("dailyChallenge", "CheckBack", "menu")]
	[InlineData ("userLevels", "CheckBack", "menu")]
	[InlineData ("createdLevels", "CheckBack", "userLevels")]
	[InlineData ("multiplayerWorlds", "CheckBack", "worlds")]
	[InlineData ("worlds", "CheckBack", "menu")]
	public void ButtonsAndBackKey(string page, string button, string open)
	{
		Play ();
		menu.Close ();
		Page (page).SetActive (true);
		Program.Press (m, button);
		Assert.Equal (open, Open ());
		Assert.Equal (open.StartsWith ("menu"), menu.isMenuOpen ());
	}

	[Fact]
	public void SignInOrOut()
	{
		Play ();
		menu.SignInOrOut ();
		Assert.Equal ("SignOut", menu.signInBtn.text);
		menu.SignInOrOut ();
		Assert.Equal ("SignIn", menu.signInBtn.text);
	}

	[Fact]
	public void ServiceButtons()
	{
		Play ();
		menu.showAchivs ();
		menu.showLBs ();
		menu.MoreGames ();
		Assert.Contains ("achievements\nopen: leaderboards\nopen: more games", log.ToString ());
	}

	[Fact]
	public void RateButtonUntilRated()
	{
		Play ();
		Assert.True (menu.rateButtonHide.activeSelf);
		MyAdsManager.myScript.rated = true;
		menu.CheckRateButton ();
		Assert.False (menu.rateButtonHide.activeSelf);
	}
}
