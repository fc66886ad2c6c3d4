/*
 * BuildScene wires each page component into both MenuManager and MenuPage fields, and lists pages
 * and popups in the shared pages list, which Play prints and the tests read. Main can take an
 * InGameState as its first argument. It runs the scene, then presses each further argument by
 * reflection through Press. After every run it prints the active pages, the stored coins and the
 * sign-in text. It saves the prefs last, so the next start reads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the menu scene, plays it and presses the buttons that arguments name.
/// </summary>
public static class Program
{
	// Pages and popups, whose state is printed.
	public static readonly List<GameObject> pages = new ();

	/// <summary>
	/// Makes a page or popup, inactive unless asked, and lists it so that Play and the tests see
	/// it.
	/// </summary>
	static GameObject Pop(string name, bool active = false)
	{
		GameObject go = new (name);
		go.SetActive (active);
		pages.Add (go);
		return go;
	}

	static T Page<T>(string name) where T : MonoBehaviour, new() => Pop (name).AddComponent<T> ();

	/// <summary>
	/// A scene prop at height 2; props stay out of pages, so they are never printed.
	/// </summary>
	static GameObject Part(float x = 0, float z = 0) => new ("part") { transform = { position = new (x, 2, z) } };

	public static MenuManager BuildScene()
	{
		// Drops old behaviours, queued calls, listed pages and the menu instance, so a rebuild in
		// the same process runs only the new scene.
		PlayerLoop.NewScene ();
		pages.Clear ();
		MenuPage.instance = null;
		// Their Awake sets each stub's static myScript; Run calls all pending Awakes before any
		// Start in the same tick.
		new GameObject ("ads").AddComponent<MyAdsManager> ();
		new GameObject ("adButtons").AddComponent<BtnAct_AdsRelated> ();
		MenuManager m = new GameObject ("manager").AddComponent<MenuManager> ();
		MenuPage menu = Pop ("menu", true).AddComponent<MenuPage> ();
		m.pagePops = new[] { menu.gameObject };
		menu.lvlSelection = m.lvlScriptRef = Page<LevelSelection> ("levels");
		menu.settingsRef = m.settingsScriptRef = Page<SettingsPage> ("settings");
		menu.userLevelsScriptRef = m.userLevelsRef = Page<UserLevels_BM> ("userLevels");
		// Pointing userLevelsPop at its own object makes Open and OpenWorldSelection toggle this
		// page.
		m.userLevelsRef.userLevelsPop = m.userLevelsRef.gameObject;
		menu.selectWorldRef = m.selectWorldRef = Page<SelectWorld_BM> ("worlds");
		menu.selectMultiPlayerWorldRef = m.multiplayerWorldSelectRef = Page<SelectMultiPlayerWorld> ("multiplayerWorlds");
		menu.loginScriptRef = m.loginScriptRef = Page<logInPage_BM> ("logIn");
		m.storepageScriptRef = Page<StorePage> ("store");
		m.PackpageScriptRef = Page<StorePage> ("pack");
		m.rateScriptRef = Page<RateUs_BM> ("rateUs");
		m.shareRef = Page<Share_BM> ("share");
		m.dailyChallangeRef = Page<DailyChallangePage_BM> ("dailyChallenge");
		m.upgradeScriptRef = Page<UpgradePage> ("upgrade");
		m.dailyBonusRef = Page<DailyBonus_BM> ("dailyBonus");
		// Without this Text, rewardTxt stays null; the daily bonus test reads its text.
		m.dailyBonusRef.rewardTxt = new Text ();
		m.discountRef = Page<DiscountPop_BM> ("discount");
		m.moreRacingRef = Page<moreRacingGames_BM> ("moreGames");
		m.createdLvlsRef = Page<CreatedLevels_BM> ("createdLevels");
		m.createNewLvlRef = Page<CreateNewLevel_BM> ("createNewLevel");
		m.downloadLevelRef = Page<DownloadLevels_BM> ("downloadLevels");
		// welcome and unlockAll are added last; the tests' Open drops the last two pages.
		m.mg_welcomePop = Pop ("welcome");
		m.unlockall = Pop ("unlockAll", true);
		menu.titleNew = Part ();
		menu.objectsType1 = new[] { Part () };
		menu.objectsType2 = new[] { Part () };
		menu.objectsType3 = new[] { Part () };
		menu.menuSet = Part ();
		menu.signInBtn = new Text ();
		menu.myCamera = Part ();
		menu.MyBike = Part (0, 10);
		menu.Mypoints = new[] { Part (10), Part (20, -10) };
		menu.rateButtonHide = Part ();
		return m;
	}

	// A public method of MenuManager or MenuPage; "Name:value" passes a value.
	public static object Press(MenuManager manager, string button)
	{
		string[] parts = button.Split (':');
		// A name found on MenuManager is called there and any other on the menu page; a name on
		// neither gives a null method and no call.
		object target = typeof(MenuManager).GetMethod (parts [0]) != null ? manager : MenuPage.instance;
		var method = target.GetType ().GetMethod (parts [0]);
		// Every parameter gets parts[1] converted to its type, e.g. OpenWorldSelection:true passes
		// true.
		return method?.Invoke (target, method.GetParameters ().Select (p => parts.Length > 1 ? Convert.ChangeType (parts [1], p.ParameterType) : p.DefaultValue).ToArray ());
	}

	static void Play(string step, float seconds)
	{
		PlayerLoop.Run (seconds);
		Console.WriteLine (step + ": " + string.Join (" ", pages.Where (p => p.activeSelf).Select (p => p.name))
			+ " | coins " + PlayerPrefs.GetInt (PlayerPrefManager.totalCoinsHave) + " | " + MenuPage.instance.signInBtn.text);
	}

	public static void Main(string[] args)
	{
		MenuManager manager = BuildScene ();
		// TryParse sets eGameState to Nothing when it fails, and that argument is then pressed as
		// a button.
		bool ended = args.Length > 0 && Enum.TryParse (args [0], out StaticVariables.eGameState);
		Play (ended ? args [0] : "start", 10);
		foreach (string button in args.Skip (ended ? 1 : 0)) {
			Press (manager, button);
			Play (button, 5);
		}
		PlayerPrefs.Save ();
	}
}
