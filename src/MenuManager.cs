/*
 * Sets up the main menu scene when it starts and routes the device back action. Start clears
 * static gameplay flags left over from a previous level. It then reads the stored game state to
 * pick the first page: the animated main menu, the world 1 level list, or the upgrade page. It
 * also shows the daily bonus, the welcome popup and the starting coins when they are due.
 * CheckBack first lets CheckAllPops close one open popup, and only when none is open does it step
 * back from the active full page to its parent.
 */
using UnityEngine;
using System.Collections;
using Facebook.Unity;
using UnityEngine.UI;

public class MenuManager : MonoBehaviour
{
	public GameObject[] pagePops;
	public StorePage storepageScriptRef;
	public StorePage PackpageScriptRef;
	public LevelSelection lvlScriptRef;
	public MenuPage menuScriptRef;
	public RateUs_BM rateScriptRef;
	public Share_BM shareRef;
	public SettingsPage settingsScriptRef;
	public DailyChallangePage_BM dailyChallangeRef;
	public UpgradePage upgradeScriptRef;
	public SelectWorld_BM selectWorldRef;
	public DailyBonus_BM dailyBonusRef;
	public DiscountPop_BM discountRef;
	public moreRacingGames_BM moreRacingRef;
	public UserLevels_BM userLevelsRef;
	public CreatedLevels_BM createdLvlsRef;
	public CreateNewLevel_BM createNewLvlRef;
	public DownloadLevels_BM downloadLevelRef;
	public SelectMultiPlayerWorld multiplayerWorldSelectRef;
	public ConnectingPlayers connectingPlayersRef;
	public logInPage_BM loginScriptRef;
	public Button multiplayerButton;
    public GameObject comingSoonTxt;
	public Animator camAnimator;
	public GameObject mg_welcomePop;
	public GameObject unlockall;
	public GameObject adsfree;

	/// <summary>
	/// Seconds passed to Open at the end of Start; each game-state branch overwrites the default of
	/// 2.
	/// </summary>
	private float delay = 2f, moveValue = 100f;
	void Start()
	{

		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// The unlock-all object is hidden only when the all-bikes flag is "true" and either world
		// A has at least 21 unlocked levels or world B at least 15; a missing count reads as 1.
		if (PlayerPrefs.GetString (PlayerPrefManager.AllbikesDone) == "true") {
			if(PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked,1) >= 21 || PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked,1) >= 15)
			{
				unlockall.SetActive (false);	
			}
		}

		PrefCheck();
		MainView.nowinTestMode = false;

		prevCreated.lvledit = false;
		BodyTriggerCs.EditorlevelComplete = false;
		BodyTriggerCs.Islevelcompleted = false;
		Leveltarget.isreset = true;
		triggercheck.savepos = Vector3.zero;
		Debug.Log ("slected level" + LevelSelection.SelectedLevel);

		if (RCCoins.CheckDailyCoins() > 0)
        {
            // The daily bonus opens only when coins are due and the static flag shows it has not
            // been opened yet.
            if (!DailyBonus_BM.dailyBonusOpened)
            {
                dailyBonusRef.Open();
                dailyBonusRef.rewardTxt.text = "" + RCCoins.CheckDailyCoins();
            }
        }

		// On a fresh entry the menu is opened with a 5 second delay, and MenuPage.Open adds 2 more
		// while iAmIn is "menu", so the buttons start sliding in at 7 seconds.
		if (StaticVariables.eGameState == InGameState.Nothing) {
			delay = 5f;
			pagePops [0].SetActive (true);
			pagePops [0].GetComponent<MenuPage> ().Open (5f);
			StartCoroutine ("cameraStartUp");
		} else if (StaticVariables.eGameState == InGameState.LevelComplete) {
			delay = 0;
			selectWorldRef.OpenLevelSelection (1);
		} else if (StaticVariables.eGameState == InGameState.LevelFail || StaticVariables.eGameState == InGameState.Pause) {

			delay = 0;
			MenuPage.IsMultiPlayer = false;
			MenuPage.instance.Close ();
			upgradeScriptRef.Open ();
		} 

		Open (delay);
		startwithPage = 0;

		GameController.savepoint = Vector3.one;
		DailyChallangePage_BM.isDailyChalLevelPlaying = false;
          
		if (!PlayerPrefs.HasKey ("welcome")) {
			PlayerPrefs.SetInt ("welcome", 1);
			mg_welcomePop.SetActive (true);
		}

		// Grants 5000 coins only when no coin total is stored yet, which means on first run.
		if (!PlayerPrefs.HasKey (PlayerPrefManager.totalCoinsHave)) {
			StoreManager.AddCoins (5000, true);
		}
			
		if (MyAdsManager.myScript) {
			MyAdsManager.myScript.MenuAd (1);	
		}
	}

	void runActions()
	{
	}
	IEnumerator cameraStartUp()
	{
		yield return new WaitForSeconds (0.1f);
		yield return new WaitForSeconds (3f);
		Invoke ("runActions", 8f);

	}
	void Open(float _delay = 2f)
	{
	}

	public void OpenPack()
	{
		if (MenuPage.instance) {
			MenuPage.instance.Close();	
		}
		PackpageScriptRef.Open ();
	}
	public void OpenStore()
	{
		if (MenuPage.instance) {
			MenuPage.instance.Close();	
		}
		storepageScriptRef.Open ();
	}

	/// <summary>
	/// Branches are tried in order and only the first active page is handled. The user-levels
	/// branch calls two navigations in a row.
	/// </summary>
	public void CheckBack()
	{
		Debug.Log (" -- CheckBack ");
		// A true result means one popup was just closed, so the back press must not also change
		// the page underneath it.
		if (CheckAllPops ())
			return;

		Debug.Log (" --  " + CheckAllPops());
		if (lvlScriptRef.gameObject.activeSelf) {
            settingsScriptRef.OpenMenu ();
		} 
		else if (settingsScriptRef.gameObject.activeSelf) {
			settingsScriptRef.OpenMenu ();
		} 
		else if (upgradeScriptRef.gameObject.activeSelf) {
			upgradeScriptRef.OpenLvlSelection ();
		} 
		else if (dailyChallangeRef.gameObject.activeSelf) {
			dailyChallangeRef.OpenMenu ();
		} 
		else if (userLevelsRef.userLevelsPop.activeSelf) {
			userLevelsRef.OpenWorldSelection ();
			settingsScriptRef.OpenMenu ();
		} 
		else if (createdLvlsRef.gameObject.activeSelf) {
			createdLvlsRef.Back ();
		} 
		else if (createNewLvlRef.gameObject.activeSelf) {
			createNewLvlRef.Back ();
		} 
		else if (downloadLevelRef.gameObject.activeSelf) {
			downloadLevelRef.Back ();
		} 
		else if (multiplayerWorldSelectRef.gameObject.activeSelf) {
			multiplayerWorldSelectRef.OpenWoldSelection ();
		}

	}

	/// <summary>
	/// Closes at most one popup per call, checked in this fixed order, and reports whether it did.
	/// World selection counts as a popup here, but it returns to the menu instead of simply
	/// closing.
	/// </summary>
	public bool CheckAllPops()
	{
		if (storepageScriptRef.gameObject.activeSelf) {
			storepageScriptRef.Close ();
			return true;
		}
		if (rateScriptRef.gameObject.activeSelf) {
			rateScriptRef.Close ();
			return true;
		}
		if (shareRef.gameObject.activeSelf) {
			shareRef.Close ();
			return true;
		}
		if (dailyBonusRef.gameObject.activeSelf) {
			dailyBonusRef.Close ();
			return true;
		}
		if (moreRacingRef.gameObject.activeSelf) {
			moreRacingRef.Close ();
			return true;
		}
		if (discountRef.gameObject.activeSelf) {
			discountRef.Close ();
			return true;
		}

		if (loginScriptRef.gameObject.activeSelf) {
			loginScriptRef.Close ();
			return true;
		}


		if (selectWorldRef.gameObject.activeSelf) {
			selectWorldRef.OpenMenu ();
			return true;
		}

		return false;
	}
	
	/// <summary>
	/// Runs on every start: loads the ten-entry unlocked-bikes array, forces entry 0 to 0 and saves
	/// the array back. The other entries stay as they were stored.
	/// </summary>
	private void PrefCheck()
	{
		int[] bikesUnlocked = PlayerPrefManager.getIntArrayVal (PlayerPrefManager.bikesUnlocked, 1, 10);
		bikesUnlocked [0] = 0;
		PlayerPrefManager.setIntArrayVal (PlayerPrefManager.bikesUnlocked, bikesUnlocked);
	}
	/// <summary>
	/// Start sets this static back to 0 each time the menu scene starts.
	/// </summary>
	public static int startwithPage = 0;
}
