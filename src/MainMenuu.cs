/*
 * Drives the main menu: toggles the menu, stage, level-grid, help, shop and quit panels, and hides
 * level lock overlays according to saved progress. Awake chooses which panel opens, using a flag
 * from FPSInputController and the static levelselectd. Picking a stage (City or Forest) sets
 * currentstage, which the level buttons One to Ten use to pick a level number and a scene offset
 * before an AdsManager ad attempt and a scene load. Update maps the Escape key to one step back
 * between panels, and the sound button persists its state in PlayerPrefs under "Sound", which
 * Start reads back.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuu : MonoBehaviour {

	public static bool isshow=false;
	public GameObject mainMenu, levelselection,QuitePanel,SoundButton,ShopSelcetionPanel;
	public Sprite soundon, soundoff;
	public GameObject HelpPanel,loadingPanel;
	/// <summary>
	/// Overlays that stay active, keeping a level button covered, until Awake finds the matching
	/// saved progress value; StageSelectionlocked is cleared by the Level11 key rather than by a
	/// level-grid key.
	/// </summary>
	public GameObject level2locked, level3locked, level4locked, level5locked, level6locked, level7locked, level8locked, level9locked, level10locked,StageSelectionlocked;
	public GameObject level12locked, level13locked, level14locked, level15locked, level16locked, level17locked, level18locked, level19locked, level20locked;
	public GameObject StageSelection, levelselection2;
	/// <summary>
	/// Static, so the values outlive scene loads: levelselectd holds 1 to 10 for the first stage
	/// and 11 to 20 for the second, and currentstage is 1 or 2 once a stage has been picked (0
	/// before).
	/// </summary>
	public static  int levelselectd, currentstage;
	private bool issoundoff;
	private int scene;
	void Awake()
	{
		// When FPSInputController.isnext is set, the menu opens straight on a level grid;
		// levelselectd picks which, so after level 13 the second grid shows. Only mainMenu and the
		// two grids are toggled on this path; the other panels keep their scene state.
		if (FPSInputController.isnext) {
					if (levelselectd <= 10) {
				
							mainMenu.SetActive (false);
							levelselection.SetActive (true);
							levelselection2.SetActive (false);
					} else if (levelselectd > 10) {
				
							mainMenu.SetActive (false);
							levelselection.SetActive (false);
							levelselection2.SetActive (true);
					}
			} else {
		
					mainMenu.SetActive (true);
					QuitePanel.SetActive (false);
					HelpPanel.SetActive (false);
					loadingPanel.SetActive (false);
					ShopSelcetionPanel.SetActive (false);
					levelselection.SetActive (false);
					levelselection2.SetActive (false);
			}
			// A level counts as unlocked only when the key "LevelN" holds exactly N; a missing key
			// reads as 0, so its overlay stays on.
			if (PlayerPrefs.GetInt ("Level2") == 2) {
		
					level2locked.SetActive (false);
			}
		if (PlayerPrefs.GetInt ("Level3") == 3) {

				level3locked.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level4") == 4) {

				level4locked.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level5") == 5) {

				level5locked.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level6") == 6) {

				level6locked.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level7") == 7) {
		
				level7locked.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level8") == 8) {

				level8locked.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level9") == 9) {

				level9locked.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level10") == 10) {

				level10locked.SetActive (false);
		}
		// The Level11 key unlocks the stage lock overlay, not a level button, and there is no
		// level11locked overlay.
		if (PlayerPrefs.GetInt ("Level11") == 11) {

				StageSelectionlocked.SetActive (false);
		}
			if (PlayerPrefs.GetInt ("Level12") == 12) {
		
					level12locked.SetActive (false);
			}
		if (PlayerPrefs.GetInt ("Level13") == 13) {

				level13locked.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level14") == 14) {

				level14locked.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level15") == 15) {

				level15locked.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level16") == 16) {

				level16locked.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level17") == 17) {
	
				level17locked.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level18") == 18) {

				level18locked.SetActive (false);
			}
		if (PlayerPrefs.GetInt ("Level19") == 19) {
			
				level19locked.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Level20") == 20) {

				level20locked.SetActive (false);
		}
	}
	void Start()
	{
		// With no saved "Sound" key, the sprite and AudioListener.pause are left as they are.
		// issoundoff stays false, so the first tap mutes.
		if(!PlayerPrefs.HasKey("Sound"))
		{
			issoundoff=false;
		}
		else if(PlayerPrefs.GetInt("Sound")==1)
		{
			// A saved 1 means sound on; any other saved value falls through to the muted branch
			// below.
			SoundButton.GetComponent<Image>().sprite=soundon;
			AudioListener.pause=false;


			issoundoff=false;
		}
		else
		{
			SoundButton.GetComponent<Image>().sprite=soundoff;
			AudioListener.pause=true;

			
			issoundoff=true;
			
		}
		}
	public void Birds(){
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.birds.hunter&hl=en");
		
	}
	public void Operation(){
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.desert.operation&hl=en");
		
	}
	void Update(){
		
		// Only one Escape branch runs per frame, chosen by which panels are active. From the bare
		// main menu an ad is requested through the Unity Ads, then Heyzap, then StartApp chain
		// before the quit dialog opens.
		if (Input.GetKeyDown(KeyCode.Escape) && (!QuitePanel.activeSelf && !levelselection.activeSelf && !levelselection2.activeSelf && !StageSelection.activeSelf && !HelpPanel.activeSelf&&!ShopSelcetionPanel.activeSelf)) {
			AdsManager.Instance.showUnityHeyzapApplovinStartapp();
					QuitePanel.SetActive (true);
			
	}
		else if (Input.GetKeyDown(KeyCode.Escape) && (QuitePanel.activeSelf && !levelselection.activeSelf && !levelselection2.activeSelf && !StageSelection.activeSelf && !HelpPanel.activeSelf&&!ShopSelcetionPanel.activeSelf))
		
		{
			
			QuitePanel.SetActive(false);
		}	
		else if(Input.GetKeyDown(KeyCode.Escape) && StageSelection.activeSelf)
			{
			print ("yes");
				StageSelection.SetActive(false);
				mainMenu.SetActive(true);
		}
		else if(Input.GetKeyDown(KeyCode.Escape) && levelselection.activeSelf)
		{
			// Clearing isnext makes the next Awake of this scene open on the main menu instead of
			// returning to a grid.
			FPSInputController.isnext=false;
				levelselection.SetActive(false);
				StageSelection.SetActive(true);
		}	
		else if(Input.GetKeyDown(KeyCode.Escape) && levelselection2.activeSelf)
		{
			FPSInputController.isnext=false;
			levelselection2.SetActive(false);
			StageSelection.SetActive(true);
		}	
		else if(Input.GetKeyDown(KeyCode.Escape) && HelpPanel.activeSelf)
		{
				HelpPanel.SetActive(false);
				mainMenu.SetActive(true);
			}
		else if(Input.GetKeyDown(KeyCode.Escape) && ShopSelcetionPanel.activeSelf)
		{
			
			mainMenu.SetActive(true);
			ShopSelcetionPanel.SetActive(false);
		} 	
	}
	
	public void MoreGames(){
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.sniper.rivals");
	}
	
	public void Yes(){
		
		Application.Quit();
	}
	
	public void No(){
		
		mainMenu.SetActive(true);
		QuitePanel.SetActive(false);
	}
	/// <summary>
	/// Stage 1 uses the first level grid and scene offset +1; Forest below uses stage 2, the second
	/// grid and offset +2.
	/// </summary>
	public void City(){
		currentstage = 1;
		levelselection.SetActive (true);
		StageSelection.SetActive (false);
	}
	public void Forest(){
		currentstage = 2;
		levelselection2.SetActive (true);
		StageSelection.SetActive (false);
	}
	/// <summary>
	/// For example, a press with currentstage 1 gives levelselectd 1 and loads build index
	/// loadedLevel+1; with currentstage 2 it gives levelselectd 11 and loadedLevel+2. With
	/// currentstage 0 nothing happens.
	/// </summary>
	public void One(){
		if (currentstage == 1) {
			
						//UnityAds
						AdsManager.Instance.ShowUnityaddAndHeyzappAndAdmob ();
						levelselectd = 1;
						// currentScene holds the level number within the stage (1 to 10) for both
						// stages; only levelselectd tells the stages apart.
						LevelScene.currentScene = 1;
						loadingPanel.SetActive (true);
						Application.LoadLevel (Application.loadedLevel + 1);
			
				} else if (currentstage == 2) {
			
						//UnityAds
						AdsManager.Instance.ShowUnityaddAndHeyzappAndAdmob ();
						levelselectd = 11;
						LevelScene.currentScene = 1;
						loadingPanel.SetActive (true);
						Application.LoadLevel (Application.loadedLevel + 2);
				}
		}
	
	public void Two()
	{
		if (currentstage == 1) {
			// Same pattern as One: Three in the Forest stage, for instance, sets levelselectd 13,
			// currentScene 3 and loads loadedLevel+2.
			levelselectd=2;
			LevelScene.currentScene=2;
			// Activated before the synchronous LoadLevel call so the loading panel is already set
			// when the scene switch begins.
			loadingPanel.SetActive(true);
			
			//UnityAds
			AdsManager.Instance.ShowUnityaddAndHeyzappAndAdmob();
			Application.LoadLevel(Application.loadedLevel+1);
			
		}
		else if (currentstage == 2) {
			levelselectd=12;
			LevelScene.currentScene=2;
			loadingPanel.SetActive(true);
			
			//UnityAds
			AdsManager.Instance.ShowUnityaddAndHeyzappAndAdmob();
			Application.LoadLevel(Application.loadedLevel+2);
			
		}
	}
	public void Three()
	{
		if (currentstage == 1) {
			levelselectd=3;
			LevelScene.currentScene=3;
			loadingPanel.SetActive(true);
			
			//UnityAds
			AdsManager.Instance.ShowUnityaddAndHeyzappAndAdmob();
			Application.LoadLevel(Application.loadedLevel+1);
			
		}
		else if (currentstage == 2) {
			levelselectd=13;
			LevelScene.currentScene=3;
			loadingPanel.SetActive(true);
			
			//UnityAds
			AdsManager.Instance.ShowUnityaddAndHeyzappAndAdmob();
			Application.LoadLevel(Application.loadedLevel+2);
			
		}
	}
	public void Four()
	{
		if (currentstage == 1) {
			levelselectd=4;
			LevelScene.currentScene=4;
			loadingPanel.SetActive(true);
			
			//UnityAds
			AdsManager.Instance.ShowUnityaddAndHeyzappAndAdmob();
			Application.LoadLevel(Application.loadedLevel+1);
			
		}
		else if (currentstage == 2) {
			levelselectd=14;
			LevelScene.currentScene=4;
			loadingPanel.SetActive(true);
			
			//UnityAds
			AdsManager.Instance.ShowUnityaddAndHeyzappAndAdmob();
			Application.LoadLevel(Application.loadedLevel+2);
			
		}
	}
	public void Five()
	{
		if (currentstage == 1) {
			levelselectd = 5;
			LevelScene.currentScene = 5;
			loadingPanel.SetActive (true);
			
			//UnityAds
			AdsManager.Instance.ShowUnityaddAndHeyzappAndAdmob ();
			Application.LoadLevel (Application.loadedLevel + 1);
			
		} else if (currentstage == 2) {
			levelselectd = 15;
			LevelScene.currentScene = 5;
			loadingPanel.SetActive (true);
			
			//UnityAds
			AdsManager.Instance.ShowUnityaddAndHeyzappAndAdmob ();
			Application.LoadLevel (Application.loadedLevel + 2);
			
		}
	}
	public void Six()
	{
		if (currentstage == 1) {
			levelselectd=6;
			LevelScene.currentScene=6;
			loadingPanel.SetActive(true);
			
			//UnityAds
			AdsManager.Instance.ShowUnityaddAndHeyzappAndAdmob();
			Application.LoadLevel(Application.loadedLevel+1);
			
		}
		else if (currentstage == 2) {
			levelselectd=16;
			LevelScene.currentScene=6;
			loadingPanel.SetActive(true);
			
			//UnityAds
			AdsManager.Instance.ShowUnityaddAndHeyzappAndAdmob();
			Application.LoadLevel(Application.loadedLevel+2);
			
		}
	}
	public void Seven()
	{
		if (currentstage == 1) {
			levelselectd=7;
			LevelScene.currentScene=7;
			loadingPanel.SetActive(true);
			
			//UnityAds
			AdsManager.Instance.ShowUnityaddAndHeyzappAndAdmob();
			Application.LoadLevel(Application.loadedLevel+1);
			
		}
		else if (currentstage == 2) {
			levelselectd=17;
			LevelScene.currentScene=7;
			loadingPanel.SetActive(true);
			
			//UnityAds
			AdsManager.Instance.ShowUnityaddAndHeyzappAndAdmob();
			Application.LoadLevel(Application.loadedLevel+2);
			
		}
	}
	public void Eight()
	{
		if (currentstage == 1) {
			levelselectd=8;
			LevelScene.currentScene=8;
			loadingPanel.SetActive(true);
			
			//UnityAds
			AdsManager.Instance.ShowUnityaddAndHeyzappAndAdmob();
			Application.LoadLevel(Application.loadedLevel+1);
			
		}
		else if (currentstage == 2) {
			levelselectd=18;
			LevelScene.currentScene=8;
			loadingPanel.SetActive(true);
			
			//UnityAds
			AdsManager.Instance.ShowUnityaddAndHeyzappAndAdmob();
			Application.LoadLevel(Application.loadedLevel+2);
			
		}
			
	}
	public void Nine()
	{
		if (currentstage == 1) {
			levelselectd=9;
			LevelScene.currentScene=9;
			loadingPanel.SetActive(true);
			
			//UnityAds
			AdsManager.Instance.ShowUnityaddAndHeyzappAndAdmob();
			Application.LoadLevel(Application.loadedLevel+1);
			
		}
		else if (currentstage == 2) {
			levelselectd=19;
			LevelScene.currentScene=9;
			loadingPanel.SetActive(true);
			
			//UnityAds
			AdsManager.Instance.ShowUnityaddAndHeyzappAndAdmob();
			Application.LoadLevel(Application.loadedLevel+2);
			
		}
	}
	public void Ten()
	{
		if (currentstage == 1) {
			levelselectd = 10;
			LevelScene.currentScene = 10;
			loadingPanel.SetActive (true);
			
			//UnityAds
			AdsManager.Instance.ShowUnityaddAndHeyzappAndAdmob ();
			Application.LoadLevel (Application.loadedLevel + 1);
			
		} else if (currentstage == 2) {
			levelselectd = 20;
			LevelScene.currentScene = 10;
			loadingPanel.SetActive (true);
			
			//UnityAds
			AdsManager.Instance.ShowUnityaddAndHeyzappAndAdmob ();
			Application.LoadLevel (Application.loadedLevel + 2);
			
		}
	}
	public void Shopno()
	{
		// isshow is static, so the flag survives into later scenes; it is only set here and never
		// cleared in this class.
		isshow=true;
		
		
		mainMenu.SetActive(true);
		ShopSelcetionPanel.SetActive(false);
	}
	//SHop
	public void ShopStore()
	{
	
		mainMenu.SetActive(false);
		ShopSelcetionPanel.SetActive(true);
		
		
	}
		
public void help()
		{
				mainMenu.SetActive(false);
				HelpPanel.SetActive(true);
			}
	public void SoundButtonClick()
	{
		
		// issoundoff mirrors AudioListener.pause; each press flips both and saves 0 for muted or 1
		// for on, which Start reads on the next menu load.
		if(!issoundoff)
		{
			SoundButton.GetComponent<Image>().sprite=soundoff;
			AudioListener.pause=true;
			PlayerPrefs.SetInt("Sound",0);
			issoundoff=true;
		}
		else if(issoundoff)
		{
			SoundButton.GetComponent<Image>().sprite=soundon;
			PlayerPrefs.SetInt("Sound",1);
			AudioListener.pause=false;
			issoundoff=false;
			
		}
		
	}
	public void PlayButton()
	{
		// Play leads to stage selection first; the level grids open only after City or Forest sets
		// currentstage.
		mainMenu.SetActive (false);
		StageSelection.SetActive (true);
	}
}
