/*
 * Turns touch and keyboard input into player actions and draws the in-game IMGUI: the HUD and the
 * pause, game-over, level-cleared and store dialogs. Update reads the touch areas built in Start
 * and passes aim, jump, shoot, zoom and breath to the FPSController and GunHanddle on the same
 * object, but only while no dialog flag is set. OnGUI then draws the HUD and whichever dialogs
 * their flags select. The dialog methods run on every GUI pass, so they freeze time, audio and the
 * motor themselves, and their buttons undo that before reloading or moving on. State is shared
 * through static flags, GameManager's score and health, and PlayerPrefs keys for sound, best
 * scores, unlocked levels and the chosen gun.
 */
using UnityEngine;

[RequireComponent(typeof(FPSController))]
public class FPSInputController : MonoBehaviour
{
	public AudioClip clickSound;
	public GunHanddle gunHanddle;
	/// <summary>
	/// Fetched from the same GameObject in Awake, and RequireComponent guarantees it is there; the
	/// dialogs disable it so the player cannot move behind them.
	/// </summary>
	FPSController FPSmotor;
	/// <summary>
	/// Screen regions built in Start from fractions of the screen; Update queries them for presses
	/// and directions, and ShowHud draws the shoot and zoom buttons over their AreaTouch
	/// rectangles.
	/// </summary>
	TouchScreenVal touchMove;
	TouchScreenVal touchAim;
	TouchScreenVal touchShoot;
	TouchScreenVal touchZoom;
	TouchScreenVal touchBreath;
	
	/// <summary>
	/// Screen size is read once in Start and every HUD and dialog rectangle is a fraction of it, so
	/// later resolution or orientation changes are not followed.
	/// </summary>
	int w,h;
	public GUIStyle MainGUI;
	bool blnShoot = false;
	bool blnZoom = false;
	/// <summary>
	/// Cleared on each zoom toggle and set again by AllowZoom 0.3 s later, so zoom can toggle at
	/// most once per 0.3 s.
	/// </summary>
	bool zoomAvailable= true;
	public GUIStyle ShootBtnStyle;
	public GUIStyle ZoomBtnStyle;
	public GUIStyle PauseBtnStyle;
	public GUIStyle SliderStyle;
	public GUIStyle SliderThumbStyle;
	public GUISkin SliderSkin;
	public GUIStyle equipBtnStyle;
	/// <summary>
	/// Placed in Start: Kills sits at the right edge and Score at the left, each 21% of the width
	/// wide and 10% of the height tall.
	/// </summary>
	Rect KillsRect,lblKilledRect,ScoreRect,lblTimerRect;
	Texture2D KillsTex,ScoreTex;
	/// <summary>
	/// Tracks whether the scope is zoomed; each dialog checks it and calls Zoom once more so it
	/// leaves zoom before drawing.
	/// </summary>
	public bool ShowZoomSlider = false;
	private bool showHud=true;
	private bool GameOver = false;
	private float vSliderValue=0.0f;
	private string strPlayerName="Player 1";
	/// <summary>
	/// Static so other scripts can read or raise them; Start clears both when the component starts
	/// in a scene.
	/// </summary>
	public static bool GameOverDialog;
	public static bool GamePauseDialog;
	private bool GamePlayerDialog=false;
	private bool LevelFailedDialog=false;
	private string strTitleLabel="Enter Your Name";
	private int startTime;
	private int pauseTime;
	Texture texGameOverDialog, texGameOverDialogText,texLevelClearDialog,texLevelClearText,texLevelFailedDialog;
	Texture texPauseDialog, PauseDialogtext;
	Texture texPlayerDialog;
	Texture StoreTex;
	public Texture storeBox;
	Texture storeBoxText;
	Texture gun1,gun2,gun3;

	Texture congratsTex;

	public GUIStyle MenuBtnStyle, ReplayBtnStyle, NextBtnStyle, RestartBtnStyle;
	public GUIStyle PDMenuBtnStyle, PDStoreBtnStyle, PDRestartBtnStyle, PDResumeBtnStyle, SubmitBtnStyle, SkipBtnStyle;
	public GUIStyle NameTfStyle;
	/// <summary>
	/// Spent by HeadShotsBonus, HeadShots first and Accuracy after it.
	/// </summary>
	private int HeadShots=0;
	private int Accuracy=0;
	bool invokeHeadShotsBonus=true;
	public GUIStyle backBtnStyle;
	
	float FontSize=16;
	private LTRect StoreDialogWindowRect;
	private bool showStore=false;
	private string storeLabel=string.Empty;
	private bool showLabel;
	public bool showAd=true;
	private bool showCongrats=false;
	private bool showCongratsDialog = false;
	public GameObject admob;
	
	public bool isMenuAds= true;
	/// <summary>
	/// Cleared in Awake along with isnext and isnextclick, so values left by the previous scene do
	/// not carry over into a reload.
	/// </summary>
	public static bool LevelClearedDialog=false;
	public bool showLevelClearAd=true;
	private bool doAction=true;
	public static bool attack;
	public static bool isnext=false;
	/// <summary>
	/// Lets the Next button act once per level; without it, a second OnGUI pass before the load
	/// would add the score and advance currentScene twice.
	/// </summary>
	private bool isnextclick=true;
	
	float healthBarX;
	float healthBarY;
	float healthBarWidth;
	float healthBarHeight;
	Texture healthBarFrame;
	Texture healthBarFill;
	Texture healthBarLowFill;
	
	void Awake()
	{
		isnext=false;
		isnextclick = true;
		// Time.timeScale is global and survives scene loads, so it is set back to 1 whenever this
		// component wakes.
		Time.timeScale = 1;
		LevelClearedDialog=false;
		showHud=true;
		FPSmotor = GetComponent<FPSController>();
		gunHanddle=GetComponent<GunHanddle>();
	}
	
	void Start()
	{
		// Sound plays unless the saved "Sound" value exists and is not 1; a missing key counts as
		// on.
		if(!PlayerPrefs.HasKey("Sound"))
		{
			AudioListener.pause=false;
		}
		else if(PlayerPrefs.GetInt("Sound")==1)
		{
			AudioListener.pause=false;
		}
		else 	
		{
		
			AudioListener.pause=true;
		}
		
		
		GameOverDialog=false;
		GamePauseDialog=false;
		w=Screen.width;
		h=Screen.height;
		showLevelClearAd=true;
		isMenuAds = true;
		
		// Button looks are loaded by Resources name into the inspector-assigned styles; the active
		// texture shows while a button is held.
		ShootBtnStyle.normal.background=Resources.Load("FireOff")as Texture2D;
		ShootBtnStyle.active.background=Resources.Load("FireOn")as Texture2D;
		ZoomBtnStyle.normal.background=Resources.Load("ZoomOff")as Texture2D;
		ZoomBtnStyle.active.background=Resources.Load("ZoomOn")as Texture2D;
		
		StoreTex=Resources.Load("storeDialog") as Texture;
		storeBoxText=Resources.Load("storeBoxText")as Texture;
		gun1=Resources.Load("gun1")as Texture2D;
		gun2=Resources.Load("gun2")as Texture2D;
		gun3=Resources.Load("gun3")as Texture2D;
		congratsTex=Resources.Load("congratsDialog")as Texture2D;
		
		equipBtnStyle.normal.background=Resources.Load("btnEquip")as Texture2D;
		equipBtnStyle.active.background=Resources.Load("btnEquipPressed")as Texture2D;
		storeBox=Resources.Load("storeBox")as Texture2D;
		backBtnStyle.normal.background=Resources.Load("btnNO")as Texture2D;
		backBtnStyle.active.background=Resources.Load("btnNoPressed")as Texture2D;
		PauseBtnStyle.normal.background= Resources.Load("PauseOff") as Texture2D;
		PauseBtnStyle.active.background= Resources.Load("PauseOn") as Texture2D;
		// Centred 70% × 80% store window; at 1920×1080 it starts at (288, 108) and measures
		// 1344×864.
		StoreDialogWindowRect=new LTRect(0.5f*w-0.7f*w*0.5f,
		                                 0.5f*h-0.8f*h*0.5f,
		                                 0.7f*w,
		                                 0.8f*h);	
		
		KillsRect=new Rect(w*0.79f,h*0.0f,w*0.21f,h*0.1f);
		ScoreRect=new Rect(0f,h*0.0f,w*0.21f,h*0.1f);
		lblKilledRect=new Rect(w*0.1f,h*0.055f,w*0.2f,w*0.1f);
		lblTimerRect=new Rect(w*0.8f,h*0.055f,w*0.2f,w*0.1f);
		KillsTex=Resources.Load("kills")as Texture2D;
		ScoreTex=Resources.Load("score")as Texture2D;
		
		// The bar's size and position come from the height alone; at h=1080 the frame is 378 wide
		// and 46.44 tall, and healthBarY is 162.
		healthBarWidth = h * 0.35f;
		healthBarHeight = h * 0.043f;
		healthBarX = h *0f;
		healthBarY = h* 0.15f;
		
		healthBarFrame=Resources.Load("barFrame22")as Texture;
		healthBarFill=Resources.Load("bar")as Texture;
		healthBarLowFill=Resources.Load("bar4")as Texture;
		SliderStyle.normal.background=Resources.Load("SliderBar")as Texture2D;
		SliderThumbStyle.normal.background=Resources.Load("SliderThumb")as Texture2D;
		
		texGameOverDialog = Resources.Load("levelFailedDialog") as Texture;
		texGameOverDialogText = Resources.Load ("texGameOverDialogText") as Texture;

		texLevelClearDialog = Resources.Load("levelClearDialog") as Texture;
		texLevelClearText=Resources.Load("texLevelClearText") as Texture;
		
		texPauseDialog=Resources.Load("PauseDialog") as Texture;
		PauseDialogtext=Resources.Load("PauseDialogtext") as Texture;
		
		texPlayerDialog=Resources.Load("PopupNameBg") as Texture;
		texLevelFailedDialog = Resources.Load("LevelFailedBg") as Texture;

		
		MenuBtnStyle.normal.background=Resources.Load("MenuOff") as Texture2D;
		MenuBtnStyle.active.background=Resources.Load("MenuOn") as Texture2D;
		ReplayBtnStyle.normal.background=Resources.Load("replayOff") as Texture2D;
		ReplayBtnStyle.active.background=Resources.Load("replayOn") as Texture2D;
		NextBtnStyle.normal.background=Resources.Load("nextOff") as Texture2D;
		NextBtnStyle.active.background=Resources.Load("nextOn") as Texture2D;
		
		PDMenuBtnStyle.normal.background=Resources.Load("menuOff") as Texture2D;
		PDMenuBtnStyle.active.background=Resources.Load("menuOn") as Texture2D;
		PDStoreBtnStyle.normal.background=Resources.Load("storeButtonOff") as Texture2D;
		PDStoreBtnStyle.active.background=Resources.Load("storeButtonOn") as Texture2D;
		PDRestartBtnStyle.normal.background=Resources.Load("restartOff") as Texture2D;
		PDRestartBtnStyle.active.background=Resources.Load("restartOn") as Texture2D;
		PDResumeBtnStyle.normal.background=Resources.Load("resumeOff") as Texture2D;
		PDResumeBtnStyle.active.background=Resources.Load("resumeOn") as Texture2D;
		
		NameTfStyle.normal.background=Resources.Load("TextBg") as Texture2D;
		SubmitBtnStyle.normal.background=Resources.Load("SubmitOff") as Texture2D;
		SubmitBtnStyle.active.background=Resources.Load("SubmitOn") as Texture2D;
		SkipBtnStyle.normal.background=Resources.Load("SkipOff") as Texture2D;
		SkipBtnStyle.active.background=Resources.Load("SkipOn") as Texture2D;
		Application.targetFrameRate=60;
		// touchMove covers the left three quarters of the screen below the top 20% (at 1920×1080:
		// x 0, y 216, size 1440×864), and Update uses it for aiming.
		touchMove=new TouchScreenVal(new Rect(0f,h*0.2f,Screen.width*0.75f,Screen.height-(h*0.2f)));
		touchAim=new TouchScreenVal(new Rect(Screen.width/2,0f,Screen.width,Screen.height));
		// Shoot, zoom and breath regions are squares; shoot and zoom take their size from the
		// width, breath from the height.
		touchShoot=new TouchScreenVal(new Rect(w*0.8f,h*0.72f,w*0.15f,w*0.15f));
		touchZoom=new TouchScreenVal(new Rect(w*0.87f,h*0.52f,w*0.12f,w*0.12f));
		touchBreath=new TouchScreenVal(new Rect(w*0.03f,h*0.81f,h*0.18f,h*0.18f));
	}
	
	void Update()
	{
		// Escape toggles pause only while neither end dialog is up. When leaving pause it restores
		// what ShowPauseDialog switched off; when entering it only sets the flag and leaves the
		// rest to ShowPauseDialog in OnGUI.
		if (Input.GetKeyDown(KeyCode.Escape)&&!GameOverDialog&&!LevelClearedDialog) 
		{	if(GamePauseDialog){
				Time.timeScale=1;
				showHud=true;
				
				FPSmotor.enabled = true;
				audio.PlayOneShot(clickSound);
				audio.Play();
				isMenuAds=true;
			}
			GamePauseDialog =!GamePauseDialog;
		}
		// All gameplay input is ignored while any dialog flag is set.
		if (!GameOverDialog && !GamePauseDialog && !LevelClearedDialog) 
		{

			Vector2 aim=touchMove.OnDragDirection(true);
			FPSmotor.Aim(aim);
			Vector2 move=touchMove.OnTouchDirection(false);
			FPSmotor.Jump(Input.GetButton("Jump"));
			// While the static attack flag is false, a shot sets it and starts the AudioSource;
			// later presses only set blnShoot and call Shoot.
			if(touchShoot.OnTouchPress())
			{
				if(!attack)
				{
					attack = true;
					audio.Play();
				}
				blnShoot=true;
				gunHanddle.Shoot();
			}
			else if(!touchShoot.OnTouchPress())
			{
				blnShoot=false;
			}
			
			// Each accepted press flips ShowZoomSlider and toggles the gun's zoom together, so the
			// flag and the scope stay in step; AllowZoom reopens input after 0.3 s.
			if(touchZoom.OnTouchPress()  && zoomAvailable)
			{
				if(ShowZoomSlider){
					ShowZoomSlider=false;
				}
				else{
					ShowZoomSlider=true;
				}
				gunHanddle.Zoom();
				zoomAvailable=false;
				Invoke("AllowZoom",0.3f);
			}
			// Breath is set back to 1 every frame and dropped to 0 only while the breath area is
			// pressed, so releasing it restores breathing on the next frame.
			FPSmotor.Holdbreath(1.0f);
			if(touchBreath.OnTouchPress())
			{
				FPSmotor.Holdbreath(0f);
			}
		}
		
	}
	void AllowZoom()
	{
		zoomAvailable=true;
	}
	void OnGUI()
	{
		// The HUD is drawn first, so any dialog drawn later in the same pass lies on top of it.
		if(showHud)
		{
			ShowHud();	
		}
		
		// Negative health opens game over even if no script raised the flag, and
		// ShowGameOverDialog then sets GameOverDialog itself so the dialog stays open. showAd
		// allows one ad for this component's lifetime and freezes time at that moment.
		if (GameOverDialog || GameManager.Health < 0)
		{
			
			ShowGameOverDialog();
			if(showAd)
			{
				AdsManager.Instance.ShowUnityaddAndHeyzappAndAdmob();
				showAd=false;
				Time.timeScale=0;
			}
		}
		if (GamePauseDialog)
		{
			ShowPauseDialog();
		}
		// showLevelClearAd is set to true in Start, so this ad shows once per loaded scene.
		if(LevelClearedDialog)
		{
			ShowLevelClearedDialog();
			if(showLevelClearAd)
			{
				AdsManager.Instance.ShowUnityaddAndHeyzappAndAdmob();
				showLevelClearAd=false;
			}
				
		}
		if(showCongrats)
		{
			GUI.DrawTexture (new Rect(0.5f*w-0.3f*w*0.5f, 0.5f*h-0.3f*h*0.5f, 0.3f*w, 0.3f*h), congratsTex);
			if(GUI.Button(new Rect(0.5f*w-0.1f*w*0.5f,0.5f*h+ h*0.07f, 0.1f*w, 0.06f*h),string.Empty,backBtnStyle))
			{
				showCongrats=false;
			}
		}
		
		// The store is drawn last so it lies above everything else; the pause flag stays cleared
		// while it is open.
		if(showStore)
		{
			ShowStoreWindow();	
		}




	}
	
	/// <summary>
	/// Draws the HUD every OnGUI pass. It also writes the current score to "Score1" each time it
	/// beats the saved best.
	/// </summary>
	void ShowHud()
	{
		GUI.DrawTexture (KillsRect,KillsTex);
		// GetFontSize divides the smaller screen side by the ratio with integer division: at
		// 1920×1080, 22 gives 49 and 35 gives 30.
		MainGUI.fontSize=GetFontSize(22);
		
		
		// Kills are shown as killed/required, read from the two static counters.
		GUI.Label (new Rect(w*0.91f,h*0.04f, w*0.2f,w*0.08f),(Status.targetsKilled+"/"+SceneManager.targetToBeKilled),MainGUI);
		GUI.DrawTexture (ScoreRect,ScoreTex);
		GUI.Label (new Rect(w*0.12f,h*0.04f, w*0.2f,w*0.08f),GameManager.MyTotalScore.ToString(),MainGUI);
		if(GameManager.MyTotalScore > PlayerPrefs.GetInt("Score1"))
			PlayerPrefs.SetInt("Score1",GameManager.MyTotalScore);
		MainGUI.fontSize=GetFontSize(35);
		
		//start timer
		MainGUI.fontStyle=FontStyle.Normal;
		MainGUI.normal.textColor=Color.white;
		startTime = (int)Time.timeSinceLevelLoad+1;
				float fillWidth = 0;
		// The fill scales with health out of 100 and is divided by 1.12; at h=1080 and 50 health
		// it is 378 × 0.5 / 1.12 ≈ 168.75 wide.
		fillWidth= (GameManager.Health*healthBarWidth/100f)/1.12f;
		// Below 15 health the low texture is used and drawn lower, at 1.33 instead of 1.15 times
		// healthBarY.
		if(GameManager.Health <15)
		{
			GUI.DrawTexture(new Rect(h*0.03f, healthBarY+healthBarY*0.33f, fillWidth, healthBarHeight-healthBarHeight*1.7f),healthBarLowFill);
		}
		else
		{
			GUI.DrawTexture(new Rect(h*0.03f, healthBarY+healthBarY*0.15f, fillWidth, healthBarHeight-healthBarHeight*1.7f),healthBarFill);
		}
		// The frame is drawn after the fill so it overlays it.
		GUI.DrawTexture(new Rect(healthBarX, healthBarY*0.95f, healthBarWidth, healthBarHeight),healthBarFrame);

		// Pressing Pause also flushes PlayerPrefs so the HUD's "Score1" write is stored.
		if (GUI.Button(new Rect(w*0.9f,h*0.12f,w*0.07f,h*0.12f),string.Empty,PauseBtnStyle)) 
		{
			GamePauseDialog = true;
			PlayerPrefs.Save();
			Time.timeScale=0;
		}
		

		// These buttons are drawn only for their look and their return values are ignored; the
		// presses themselves are read from the touch areas in Update.
		GUI.Button(touchShoot.AreaTouch,string.Empty,ShootBtnStyle);
		GUI.Button(touchZoom.AreaTouch,string.Empty,ZoomBtnStyle);
	}
	
	// Dialog
	void ShowPauseDialog()
	{
		// Runs on every GUI pass while paused. Leaving zoom first keeps ShowZoomSlider and the gun
		// in step; the motor, audio and time then stay frozen until a button restores them.
		if (ShowZoomSlider) {
			ShowZoomSlider = false;
			gunHanddle.Zoom();
		}
		FPSmotor.enabled = false;
		audio.Pause();
		// isMenuAds limits this to one ad per pause; Resume, Restart and the Escape resume set it
		// back to true.
		if(GamePauseDialog&&isMenuAds){
			AdsManager.Instance.showUnityHeyzapApplovinStartapp();
			isMenuAds=false;
		}
		Time.timeScale = 0;
		showHud = false;

		// Centred 70% × 65% panel; BeginGroup makes every rectangle below relative to it, so
		// fractions of w1 and h1 place the buttons.
		Rect currentRect=new Rect(0.5f*w-0.7f*w*0.5f,0.5f*h-0.65f*h*0.5f,
		                                 0.7f*w,
		                                 0.65f*h);
		
		GUI.BeginGroup (currentRect);
		
		float w1=currentRect.width;
		float h1=currentRect.height;
		
		GUI.DrawTexture (new Rect(0f,0f, w1, h1), texPauseDialog);
		GUI.DrawTexture (new Rect(0.35f*w1,0f*h1,0.35f*w1,0.15f*h1),PauseDialogtext);
		// Resume undoes each step this method applied, the same way Escape does in Update.
		if (GUI.Button(new Rect(0.05f*w1, 0.45f*h1,0.25f*w1,0.2f*h1),string.Empty,PDResumeBtnStyle))
		{
				Time.timeScale=1;
				GamePauseDialog =false;
				showHud=true;
				FPSmotor.enabled = true;
				audio.PlayOneShot(clickSound);
				audio.Play();
				isMenuAds=true;
		}
		// Health is shared game state, so it is set back to 100 before returning to the Loading
		// scene.
		if (GUI.Button(new Rect(0.35f*w1, 0.45f*h1,0.25f*w1,0.2f*h1), string.Empty,PDMenuBtnStyle))
		{
			Time.timeScale=1;
			GamePauseDialog =false;
			showHud=true;
			FPSmotor.enabled = true;
			audio.PlayOneShot(clickSound);
			audio.Play();
			Application.LoadLevel("Loading");
			Time.timeScale=1;
			GamePauseDialog =false;
			GameManager.Health=100;
			audio.PlayOneShot(clickSound);
			showHud=true;
			audio.Play();
			Application.LoadLevel("Loading");
		}
		// Store hides the pause dialog without restoring time or the motor. The best TotalScore is
		// first saved to "SCORE" because the store reads that key for its price checks.
		if (GUI.Button(new Rect(0.35f*w1, 0.68f*h1,0.25f*w1,0.2f*h1), string.Empty,PDStoreBtnStyle))
		{
			GamePauseDialog =false;
			audio.PlayOneShot(clickSound);
			int savedScore =PlayerPrefs.GetInt("SCORE",0);
			if(GameManager.TotalScore > savedScore)
			{
				PlayerPrefs.SetInt("SCORE",GameManager.TotalScore);
				PlayerPrefs.Save();
			}
			showStore=true;	
		}
		// Restart resets health and reloads the current scene by name.
		if (GUI.Button(new Rect(0.65f*w1,0.45f*h1,0.25f*w1, 0.2f*h1), string.Empty, PDRestartBtnStyle))
		{
			GameManager.Health=100;
			GamePauseDialog =false;
			Time.timeScale=1;
			FPSmotor.enabled = true;
			audio.PlayOneShot(clickSound);
			audio.Play();
			isMenuAds=true;
			Application.LoadLevel(Application.loadedLevelName);
		}
		
		GUI.EndGroup();
	}

	/// <summary>
	/// Runs on every OnGUI pass while game over is shown. This means the end time and the
	/// PlayerPrefs writes below repeat each frame; OnGUI shows its one ad.
	/// </summary>
	void ShowGameOverDialog()
	{
		GameOverDialog=true;
		
		// Time taken is shown in whole seconds, LevelEndTime minus GameManager.LevelStartTime.
		GameManager.LevelEndTime=(int)Time.time;
		string score1="Enemies Killed : "+Status.targetsKilled;
		string score2="No of Enemies : "+SceneManager.targetToBeKilled;
		string score3="Time Taken     : "+(GameManager.LevelEndTime-GameManager.LevelStartTime).ToString()+" secs";
		string score4="Score              :  0";
		string score5="Total Score     : " + GameManager.TotalScore;
		
		// "SCORE" keeps the best of TotalScore plus this level's CountScore; with TotalScore 300
		// and a CountScore of 60 it becomes 360 if the saved value is lower.
		int savedScore =PlayerPrefs.GetInt("SCORE",0);	
		if(GameManager.TotalScore+CountScore()>savedScore)
		{
			PlayerPrefs.SetInt("SCORE",(GameManager.TotalScore+CountScore()));	
			PlayerPrefs.Save();
		}
		if(GameManager.MyTotalScore>PlayerPrefs.GetInt("Score1"))
		{
			PlayerPrefs.SetInt("Score1",GameManager.MyTotalScore);
		}
		MainGUI.fontSize=GetFontSize(22);
		MainGUI.fontStyle=FontStyle.Normal;
		MainGUI.normal.textColor=Color.white;
        // Leaves zoom through the same toggle Update uses, so the scope is not left zoomed behind
        // the dialog.
        if (ShowZoomSlider){
             ShowZoomSlider=false;
             gunHanddle.Zoom();
        }
		

		
           
				
		audio.Pause();
		FPSmotor.enabled = false;
		// The HUD is hidden only when game over came from health; if the flag was raised with
		// health left, the HUD stays drawn under the dialog.
		if(GameManager.Health <0)
			{
		showHud=false;
		}
		Rect currentRect=new Rect(0.5f*w-0.7f*w*0.5f,
		                                 0.5f*h-0.65f*h*0.5f,
		                                 0.7f*w,
		                                 0.65f*h);
		
		GUI.BeginGroup (currentRect);
		
		float w1=currentRect.width;
		float h1=currentRect.height;
		
		GUI.DrawTexture (new Rect(0f,0f, w1, h1), texGameOverDialog);
		GUI.DrawTexture(new Rect(0.35f * w1, 0.02f * h1, 0.3f*w1, 0.1f*h1), texGameOverDialogText );
		GUI.Label (new Rect(0.5f*w1-0.3f*w1*0.5f,	0.2f*h1,0.3f*w1, 0.1f*w1), score1, MainGUI);
		GUI.Label (new Rect(0.5f*w1-0.3f*w1*0.5f,	0.3f*h1,0.3f*w1, 0.1f*w1), score2, MainGUI);
		GUI.Label (new Rect(0.5f*w1-0.3f*w1*0.5f,	0.4f*h1,0.3f*w1, 0.1f*w1), score3, MainGUI);
		GUI.Label (new Rect(0.5f*w1-0.3f*w1*0.5f,	0.5f*h1,0.3f*w1, 0.1f*w1), "Score               :"+ GameManager.MyTotalScore.ToString(), MainGUI);
		GUI.Label (new Rect(0.5f*w1-0.3f*w1*0.5f,	0.6f*h1,0.3f*w1, 0.1f*w1), "High Score       :"+ PlayerPrefs.GetInt("Score1").ToString(), MainGUI);
		
		// replay button
		if (GUI.Button(new Rect(0.08f*w1, 0.7f*h1,0.25f*w1,0.2f*h1),string.Empty, ReplayBtnStyle))
		{
			// Replay restores health, time and the motor before reloading the scene by name.
			GameManager.Health=100;
			audio.PlayOneShot(clickSound);
			GameOverDialog=false;
			Time.timeScale=1;
			FPSmotor.enabled = true;
			audio.Play();
			Application.LoadLevel(Application.loadedLevelName);
		}
		
		// Menu
		if (GUI.Button(new Rect(0.67f*w1, 0.7f*h1, 0.25f*w1,0.2f*h1), string.Empty, PDMenuBtnStyle))
		{
			Time.timeScale=1;
			GameOverDialog=false;
			GameManager.Health=100;
			audio.PlayOneShot(clickSound);
			showHud=true;
			audio.Play();
			Application.LoadLevel("Loading");
		}
		GUI.EndGroup();

	
	}		
	
	
	
	void ShowLevelClearedDialog()
	{
				
		// Unlocks the next level: for levelselectd n from 1 to 19 it writes n+1 under
		// "Level"+(n+1), so 3 writes 4 to "Level4"; any other value writes nothing. Repeating this
		// on every GUI pass only rewrites the same value.
		if(MainMenuu.levelselectd==1){
			PlayerPrefs.SetInt("Level2",2);
		}
		else if(MainMenuu.levelselectd==2){
			PlayerPrefs.SetInt("Level3",3);
		}
		else if(MainMenuu.levelselectd==3){
			PlayerPrefs.SetInt("Level4",4);
		}
		else if(MainMenuu.levelselectd==4){
			PlayerPrefs.SetInt("Level5",5);
		}else if(MainMenuu.levelselectd==5){
			PlayerPrefs.SetInt("Level6",6);
		}else if(MainMenuu.levelselectd==6){
			PlayerPrefs.SetInt("Level7",7);
		}else if(MainMenuu.levelselectd==7){
			PlayerPrefs.SetInt("Level8",8);
		}
		else if(MainMenuu.levelselectd==8){
			PlayerPrefs.SetInt("Level9",9);
		}
		else if(MainMenuu.levelselectd==9){
			PlayerPrefs.SetInt("Level10",10);
		}
		else if(MainMenuu.levelselectd==10){
			PlayerPrefs.SetInt("Level11",11);
		}
		else if(MainMenuu.levelselectd==11){
			PlayerPrefs.SetInt("Level12",12);
		}
		else if(MainMenuu.levelselectd==12){
			PlayerPrefs.SetInt("Level13",13);
		}
		else if(MainMenuu.levelselectd==13){
			PlayerPrefs.SetInt("Level14",14);
		}
		else if(MainMenuu.levelselectd==14){
			PlayerPrefs.SetInt("Level15",15);
		}
		else if(MainMenuu.levelselectd==15){
			PlayerPrefs.SetInt("Level16",16);
		}else if(MainMenuu.levelselectd==16){
			PlayerPrefs.SetInt("Level17",17);
		}else if(MainMenuu.levelselectd==17){
			PlayerPrefs.SetInt("Level18",18);
		}else if(MainMenuu.levelselectd==18){
			PlayerPrefs.SetInt("Level19",19);
		}else if(MainMenuu.levelselectd==19){
			PlayerPrefs.SetInt("Level20",20);
		}

		GameManager.LevelEndTime=(int)Time.time;
	
		string score1="Enemies Killed     : "+SceneManager.targetToBeKilled;
		string score2="Time Taken          : "+(GameManager.LevelEndTime-GameManager.LevelStartTime).ToString()+" secs";
		string score4="HeadShots          : "+GameManager.headShots;
		int score5=GameManager.TotalScore+CountScore();
		string score4_1="Total Score        : "+score5;
		// The health bonus label uses CountHealth on the current CountScore, which is the same
		// amount Next adds.
		string score4_2="Health Added    : +" +CountHealth(CountScore());
		
		if(GameManager.MyTotalScore > PlayerPrefs.GetInt("Score1"))
		{
			PlayerPrefs.SetInt("Score1",GameManager.MyTotalScore);
		}
		if (ShowZoomSlider){
          ShowZoomSlider=false;
          gunHanddle.Zoom();
        }
		
		
		audio.Pause();
		FPSmotor.enabled = false;
		showHud=false;
		// This local FontSize hides the field and scales with the width: at w=1920 it is 42.24,
		// cast to 42.
		float FontSize = w*0.022f;
		MainGUI.fontSize=(int)FontSize;
		MainGUI.fontStyle=FontStyle.Normal;
		MainGUI.normal.textColor=Color.white;
		Rect currentRect=new Rect(0.5f*w-0.7f*w*0.5f,
		                                 0.5f*h-0.65f*h*0.5f,
		                                 0.7f*w,
		                                 0.65f*h);
	
		GUI.BeginGroup (currentRect);
		
		float w1=currentRect.width;
		float h1=currentRect.height;
		
		GUI.DrawTexture (new Rect(0f,0f, w1, h1),texLevelClearDialog);
		GUI.DrawTexture (new Rect(0.35f*w1,0f*h1,0.35f*w1,0.1f*h1),texLevelClearText);
		GUI.Label (new Rect(0.5f*w1-0.3f*w1*0.5f,		0.2f*h1,	0.3f*w1, 0.1f*w1), score1, MainGUI);
		GUI.Label (new Rect(0.5f*w1-0.3f*w1*0.5f,		0.28f*h1,	0.3f*w1, 0.1f*w1), score2, MainGUI);
		GUI.Label (new Rect(0.5f*w1-0.3f*w1*0.5f,		0.36f*h1,	0.3f*w1, 0.1f*w1), score4, MainGUI);
		GUI.Label (new Rect(0.5f*w1-0.3f*w1*0.5f,		0.44f*h1,	0.3f*w1, 0.1f*w1), "Score              :"+ GameManager.MyTotalScore.ToString(), MainGUI);
		GUI.Label (new Rect(0.5f*w1-0.3f*w1*0.5f,		0.52f*h1,	0.3f*w1, 0.1f*w1), "High Score       :"+ PlayerPrefs.GetInt("Score1").ToString(), MainGUI);
		GUI.Label (new Rect(0.5f*w1-0.3f*w1*0.5f,		0.6f*h1,	0.3f*w1, 0.1f*w1), score4_2, MainGUI);
		
		// Next is not offered while LevelScene.currentScene is 10.
		if(LevelScene.currentScene!=10)
		{
		if (GUI.Button(new Rect(0.67f*w1, 0.7f*h1,0.25f*w1,0.18f*h1), string.Empty, NextBtnStyle))
		{
			// isnext is raised on every click, but the work below runs only once, guarded by
			// isnextclick.
			isnext=true;
			if(isnextclick)
			{
				LevelClearedDialog=false;
				audio.PlayOneShot(clickSound);
				GameManager.TotalScore += CountScore();
				LevelScene.currentScene+=1;
				SceneManager sceneManager = GameObject.Find("SceneManager").GetComponent<SceneManager>();
				sceneManager.changeScene();
				FPSmotor.enabled = true;
				GameManager.Health = GameManager.Health+ CountHealth(CountScore());
				if(GameManager.Health > 100)
					GameManager.Health = 100;
				doAction=true;
				isnextclick=false;
				Application.LoadLevel(1);
			}
		}
		}
		
		// replay button
		if (GUI.Button(new Rect(0.08f*w1, 0.7f*h1,0.25f*w1,0.18f*h1),string.Empty,ReplayBtnStyle))
		{
			// Replay restarts the same scene and keeps the current health, unlike Menu, which
			// resets it to 100.
			audio.PlayOneShot(clickSound);
			Time.timeScale=1;
			Application.LoadLevel(Application.loadedLevelName);
			LevelClearedDialog=false;
			showHud=true;
			FPSmotor.enabled = true;
			audio.Play();
			doAction=true;
		
		}
		
		// Menu
		if (GUI.Button(new Rect(0.37f*w1, 0.7f*h1, 0.25f*w1,0.18f*h1), string.Empty, PDMenuBtnStyle))
		{
			Time.timeScale=1;
			LevelClearedDialog=false;
			GameManager.Health=100;
			audio.PlayOneShot(clickSound);
			showHud=true;
			audio.Play();
			Application.LoadLevel("Loading");
		}
		GUI.EndGroup();

	}


	void ShowStoreWindow()
	{
		MainGUI.fontSize=GetFontSize(35);
		MainGUI.fontStyle=FontStyle.Normal;
		MainGUI.normal.textColor=Color.white;

		// Uses the LTRect built in Start, so the window keeps the placement computed there.
		GUI.BeginGroup(StoreDialogWindowRect.rect);
		float w1= StoreDialogWindowRect.rect.width;
		float h1= StoreDialogWindowRect.rect.height;
		
		GUI.DrawTexture(new Rect(0f,0f,w1,h1),StoreTex);
		GUI.DrawTexture(new Rect(w1*0.35f,h1 *0.04f,w1*0.35f,h1*0.1f),storeBoxText);
		// Shows the saved "SCORE", the value the equip checks compare against.
		GUI.Label (new Rect(0.06f*w1,.11f*h1,0.12f*w1,0.12f*h1),"          "+ PlayerPrefs.GetInt("SCORE",0).ToString() ,MainGUI);
		GUI.Label(new Rect(0.01f*w1,.11f*h1,0.12f*w1,0.12f*h1)," Score :",MainGUI);

		GUI.DrawTexture(new Rect(w1*0.09f,h1*0.2f,w1*0.26f,h1*0.55f),gun1);

		// The first gun needs no score and is always equipped.
		if(GUI.Button(new Rect(w1*0.15f, h1 *0.76f,w1*0.15f,h1*0.08f),string.Empty,equipBtnStyle))
		{
			audio.PlayOneShot(clickSound);
			storeLabel = "Success!! M57A sniper Equiped.";
			showLabel=true;
			// Each equip press shows the message and schedules HideStoreLabel 3 s later;
			// overlapping presses each schedule their own hide.
			Invoke("HideStoreLabel",3f);
			PlayerPrefs.SetInt("GUN",0);
			PlayerPrefs.Save();
		}

		GUI.DrawTexture(new Rect(w1*0.37f,h1*0.2f,w1*0.26f,h1*0.55f),gun2);
				
		if(GUI.Button(new Rect(w1*0.43f, h1*0.76f,w1*0.15f,h1*0.08f),string.Empty,equipBtnStyle))
		{
			audio.PlayOneShot(clickSound);
			// The score is only a threshold: equipping stores the gun index under "GUN" and
			// deducts nothing.
			if(PlayerPrefs.GetInt("SCORE",0)>= 250)
			{
				storeLabel = "Success!! Airsoft sniper Equiped.";
				PlayerPrefs.SetInt("GUN",1);
				PlayerPrefs.Save();
			}
			else{	
				storeLabel = "Failed!! You need 250 Points to Buy.";
			}
			showLabel=true;
			Invoke("HideStoreLabel",3f);
		}
		
		GUI.DrawTexture(new Rect(w1*0.65f,h1*0.2f,w1*0.26f,h1*0.55f),gun3);

		if(GUI.Button(new Rect(w1*0.7f, h1*0.76f,w1*0.15f,h1*0.08f),string.Empty,equipBtnStyle))
		{
			audio.PlayOneShot(clickSound);
			if(PlayerPrefs.GetInt("SCORE",0)>= 500)
			{
				storeLabel = "Success!! Dragnov niper Equiped.";
				PlayerPrefs.SetInt("GUN",2);
				PlayerPrefs.Save();
			}
			else {	
				storeLabel = "Failed!! You need 500 Points to Use.";
			}
			showLabel=true;
			Invoke("HideStoreLabel",3f);
		}

		GUI.DrawTexture(new Rect(w1*0.25f,h1*0.76f,w1*0.5f,h1*0.15f),storeBox);
		if(showLabel)GUI.Label (new Rect(0.27f*w1,.86f*h1,0.45f*w1,0.1f*h1),storeLabel,MainGUI);

		// Back returns to the pause dialog and applies the saved "GUN" index, or 0 if none was
		// saved.
		if(GUI.Button(new Rect(w1*0.9f, h1*0.01f,w1*0.1f,h1*0.12f),string.Empty,backBtnStyle))
		{
			audio.PlayOneShot(clickSound);
			showStore=false;
			GamePauseDialog=true;
			gunHanddle.SwitchGun(PlayerPrefs.GetInt("GUN",0));
		}

		GUI.EndGroup();
	}

	int CountScore()
	{
		// Grades the level by average damage per required target, using integer division: 60
		// damage over 5 targets is 12 and gives 20, 15 over 5 is 3 and gives 80, and no damage
		// gives 100. Health above 100 makes the damage negative, which also gives 100.
		int damageTaken=100-(int)GameManager.Health;
		int damagePerTarget=(damageTaken/SceneManager.targetToBeKilled);
		if(damagePerTarget>10)
		{
			return 20;	
		}
		else if(damagePerTarget>6)
		{
			return 40;	
		}
		else if(damagePerTarget>4)
		{
			return 60;	
		}
		else if(damagePerTarget>2)
		{
			return 80;	
		}
		else if(damagePerTarget >=1)
		{
			return 90;	
		}
		else
			return 100;
	}
	
	int CountHealth(int score)
	{
		// Maps the CountScore tier to a base of 50, 40, 30, 25, 20 or 10 and adds 5 per head shot;
		// a score of 80 with 3 head shots gives 40 + 15 = 55.
		if(score >= 90)
		{
			return GameManager.headShots*5+50;
		}
		else if(score >= 80)
		{
			return GameManager.headShots*5+40;
		}
		else if(score >= 60)
		{
			return GameManager.headShots*5+30;
		}
		else if(score >= 40)
		{
			return GameManager.headShots*5+25;
		}
		else if(score >= 20)
		{
			return GameManager.headShots*5+20;
		}
		else
		return GameManager.headShots*5 +10;
	}
	
	public void HeadShotsBonus()
	{
		
		// Spends HeadShots first and only then Accuracy; neither counter drops below zero.
		if(HeadShots>0)
		{
			HeadShots--;
		}
		else if(HeadShots==0&&Accuracy>0)
		{
			Accuracy--;
		}
	}
	private int GetFontSize(int Ratio)
	{
		// Dividing the smaller screen side keeps the text size the same in either orientation.
		return Mathf.Min(w,h)/Ratio;
	}
	void HideStoreLabel()
	{
		// Called by name through Invoke from the store buttons, so the method name must stay as it
		// is.
		showLabel=false;
		print("HIDE LABEL");
	}
	void HideCongrats()
	{
		// showCongrats is the flag that draws the congratulation panel in OnGUI; it is cleared
		// here together with showCongratsDialog.
		showCongrats=false;
		showCongratsDialog=false;
	}
}
