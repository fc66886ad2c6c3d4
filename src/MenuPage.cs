/*
 * Drives the main menu panel. Open slides the title and three button groups in from offset
 * positions. Start sends the camera along a waypoint path, and Update keeps it aimed at the bike.
 * The navigation methods close the panel before opening the target page. The first MenuPage to
 * wake becomes the static instance that other scripts use to close it.
 */
using UnityEngine;
using Facebook.Unity;
using UnityEngine.UI;


public class MenuPage : MonoBehaviour {




    public LevelSelection lvlSelection;
	public SettingsPage settingsRef;
	public UserLevels_BM userLevelsScriptRef; 
	public SelectWorld_BM selectWorldRef;
	public SelectMultiPlayerWorld selectMultiPlayerWorldRef;
	public logInPage_BM loginScriptRef;
	public GameObject menuSet;
	public static bool isAuthenticated;

	public static bool IsMultiPlayer;
	public static string iAmIn = "menu";
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	public GameObject[] objectsType4;
	public Text signInBtn;


	public static bool goingtoFail;
	public static MenuPage instance;

	public GameObject cameraLongView,cameraBikeView;
	public GameObject myCamera;
	public GameObject MyBike;

	public GameObject rateButtonHide;

	public GameObject[] Mypoints;

	public static int keyCollectedNumber;
	public static bool watchVideoBtnClicked;

	void Awake()
	{
		// Only the first MenuPage to wake becomes the instance; later ones leave it unchanged.
		if(instance == null)
		{
			instance = this;
		}
		CheckRateButton ();
		// Replaces the 150 from the field initializer with half the screen height before any Open
		// call. For example, a 1080-pixel-tall screen gives 540.
		moveValue = Screen.height * 0.5f;
	}

	public void camToLongView(int timeToGo)
	{
		// Copies the current waypoint positions, then tweens the camera along them over timeToGo
		// seconds with easeInQuad. Start uses 7 seconds.
		Vector3[] waypoints = new Vector3[Mypoints.Length];
		for(int i = 0; i < waypoints.Length; i ++)
			waypoints[i] = Mypoints[i].transform.position;
		iTween.MoveTo (myCamera, iTween.Hash ("Path", waypoints, "time", timeToGo, "easetype", iTween.EaseType.easeInQuad));
	}

	private float moveValue = 150f;

	void Start()
	{	
		camToLongView (7);

		signInFromLB = false;
		signInFromAch = false;
		if (GooglePlayGamesHandler.Instance.isSignIn) {
			signInBtn.text = "SignOut";	
		} else {
			signInBtn.text = "SignIn";
		}
	
	}
	public GameObject titleNew;
	public void GotoScene()
	{

	}

	void Update()
	{
		// Re-aiming every frame keeps the camera pointed at the bike while the path tween moves
		// it.
		myCamera.transform.LookAt(MyBike.transform);

	}


	public void SignInOrOut()
	{
		PluginManager.Instance.GoogleSignIn();
		// The label reflects the sign-in state read right after the request. Open schedules a
		// second check later.
		checkAuthentication ();

	}
	public static bool signInFromLB ;
	public static bool signInFromAch ;
	
	void checkAuthentication()
	{
		isAuthenticated = GooglePlayGamesHandler.Instance.isSignIn;
		signInBtn.text = isAuthenticated ? "SignOut" : "SignIn";
	}
	
	public void Close()
	{
		gameObject.SetActive (false);

		IsMultiPlayer = false;
	}

	public void Open(float delay = 0f)
	{
		// Example: MenuManager passes 5, which becomes 7. The title then starts after 6 seconds,
		// the buttons after 7, and the authentication check runs at 9.
		if (iAmIn == "menu") {
			delay += 2f;
		}
		gameObject.SetActive (true);
		// MoveFrom puts each object at the offset position and animates it back to its scene
		// position. The title comes from above; group 1 comes from the left, group 2 from below
		// and group 3 from the right.
		iTween.MoveFrom (titleNew, iTween.Hash ("y", titleNew.transform.position.y + moveValue + 95f, "time", 2, "delay", delay - 1f));
		foreach (GameObject item in objectsType1) {
			// Stopping any running tween first keeps a reopened menu from running two slide-ins on
			// the same button.
			iTween.Stop (item);
			iTween.MoveFrom (item, iTween.Hash ("x", item.transform.position.x - moveValue, "time", 2, "delay", delay));
		}
		foreach (GameObject item in objectsType2) {
			iTween.Stop (item);
			iTween.MoveFrom (item, iTween.Hash ("y", item.transform.position.y - moveValue, "time", 2, "delay", delay));
		}
		foreach (GameObject item in objectsType3) {
			iTween.Stop (item);
			iTween.MoveFrom (item, iTween.Hash ("x", item.transform.position.x + moveValue, "time", 2, "delay", delay));
		}
		menuSet.SetActive (true);
		Invoke ("checkAuthentication", delay + 2f);
		// Because this stays "menu", every later Open call also gets the extra 2 seconds unless
		// other code changes iAmIn.
		iAmIn = "menu";
	}

	public void OpenLevelSelection()
	{
        Close ();
		lvlSelection.Open ();
	}

	public void OpenWorldSelection(bool isMultiPlayer)
	{
		Close ();
		if(!isMultiPlayer)
			selectWorldRef.Open ();
		else
			selectMultiPlayerWorldRef.Open();
	}

	public void OpenLogInPop()
	{
		// Opens the multiplayer world selection through the shared instance, then hides the login
		// popup if it is showing.
		instance.OpenWorldSelection (true);
		if (loginScriptRef.gameObject.activeSelf) {
			loginScriptRef.Close ();
		}
	}

	public void OpenSettings()
	{
		Close ();
        settingsRef.Open ();
	}

	public bool isMenuOpen()
	{
		return gameObject.activeInHierarchy;
	}

	public void showAchivs()
	{
		BtnAct_AdsRelated.myScript.Call_AchShow ();
	}

	public void showLBs()
	{
		BtnAct_AdsRelated.myScript.Call_LbShow ();	
	}

	public void MoreGames()
	{
		BtnAct_AdsRelated.myScript.Call_MoreGames ();
	}

	public void OpenUserLevels()
	{
		userLevelsScriptRef.Open ();
		IsMultiPlayer = false;
	}

	public void CheckRateButton()
	{
		// Without an ads manager the rate button keeps its scene state; with one, the button is
		// shown only while the game is not rated.
		if (MyAdsManager.myScript) {
			if (MyAdsManager.myScript.CheckIfRated ()) {
				rateButtonHide.gameObject.SetActive (false);
			} else {
				rateButtonHide.gameObject.SetActive (true);
			}		
		}
	}
}
