/*
 * Runs the main menu. Start keeps the screen awake, resets timeScale, looks up the AudioPlayer
 * object, and then either sets up the ad SDKs or shows an interstitial, depending on
 * timeSinceStart.SinceTime. OnGUI draws unlabeled buttons that load scenes, open a store page or
 * quit, and raises asyncStart for the loading overlay. Update toggles showWindow on Escape. While
 * showWindow is set, OnGUI opens a window whose buttons are laid out and handled by window.
 */
using UnityEngine;


public class mainMenu : MonoBehaviour {
    public GUIStyle emptyStyle, showStyle, windowStyle;

	public AudioPlayer player;
	public float x;
	public float y;
	public float w;
	public float h;
	private bool asyncStart;
	public Texture loadingTexture;
	public Texture transparentTexture;
	private bool showWindow = false;
	private bool exitAds=false;
	private string[] data;
	string chartboostZenmenoAK = "YOUR_CHARTBOOST_APP_ID";
	string chartboostZenmenoAS = "YOUR_CHARTBOOST_APP_SIGNATURE";
	 
	public void Start ()
	{
        // display mode

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Time.timeScale = 1;
		// chart appId,appSignature
 	  
		if(GameObject.Find("AudioPlayer") != null)
		{
			// This replaces the inspector-assigned player only when an object named AudioPlayer
			// exists; otherwise loading relies on the inspector value.
			player = GameObject.Find("AudioPlayer").GetComponent<AudioPlayer>();
		}

			// Below 7, the ad SDKs are set up and an interstitial is cached. Otherwise a loaded
			// NewAdmob interstitial is tried first, then a cached ChartBoost one, and the last
			// branch calls ShowInterstitial anyway.
			if (timeSinceStart.SinceTime < 7){
				NewAdmob.Admob.BannerStart("YOUR_ADMOB_BANNER_UNIT_ID");
				NewAdmob.Admob.InterstitialStart("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
				ChartBoostAndroid.init(chartboostZenmenoAK, chartboostZenmenoAS);
				ChartBoostAndroid.onStart();
				ChartBoostAndroid.cacheInterstitial (null);
			}
			else
				// Use NewAdmob for interstitials
			if ( NewAdmob.Admob.Interstitial.IsLoaded() ) {
				NewAdmob.Admob.ShowInterstitial();
			} else if ( ChartBoostAndroid.hasCachedInterstitial(null)) {
				ChartBoostAndroid.showInterstitial (null);
				// fall back on NewAdmob
			} else {
				NewAdmob.Admob.ShowInterstitial();
			}
	}
	

	public void Update () {
		// quit action 
		if (Input.GetKeyDown(KeyCode.Escape)) {
			
			// Each Escape press flips the quit window on or off.
			if (showWindow == false) {
				
				showWindow = true;
				
			}
			
			else {
				
				showWindow = false;
				
			}
			
		}
	}

	void OnGUI () {
		float width = Screen.width;
		float height = Screen.height;
		
		
		Rect windowrect = new Rect((width /5.5f), (height / 3.79f), (width / 1.56f), (height /4.35f));

        // sTAR
		if (GUI.Button(new Rect(width / 3.16f, height/5, width / 2.77f, height /10.11f), string.Empty, emptyStyle)) {
				loading ("locations_selector");
				asyncStart = true;
			}


        // more games
        if (GUI.Button(new Rect(width / 3.16f, height/3.11f, width /2.77f, height /10.11f), string.Empty, emptyStyle))
        {
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");
			
			ChartBoostAndroid.showInterstitial (null);
        }


		//  II Missions
     if (GUI.Button(new Rect(width / 3.16f, height/2.38f, width / 2.77f, height /10.11f), string.Empty, emptyStyle)) {
				loading ("missions");
				asyncStart = true;
			
			}
		
		
		// exit
		if (GUI.Button(new Rect(width /20, height/30, width / 2.77f, height /10.11f), string.Empty, emptyStyle)) {
			Application.Quit();
			ChartBoostAndroid.showInterstitial (null);

			asyncStart = true;
		}
		
			if (asyncStart)
		{
			GUI.DrawTexture(new Rect(0, 0, width, height), transparentTexture);
			GUI.DrawTexture(new Rect(width/2 - loadingTexture.width/2, height/2 - loadingTexture.height/2, loadingTexture.width, loadingTexture.height), loadingTexture);
		}

        if (showWindow) {
			
			// windowrect is rebuilt on every OnGUI call, so the rect returned by GUI.Window is not
			// kept between frames and the window stays at its computed place.
			windowrect = GUI.Window(0, windowrect, window, string.Empty, windowStyle);
			
		}


   }
	
	void loading(string level){

		Application.LoadLevel (level);
		player.playSound("button");
		asyncStart = true; 
		}
	void window(int winID){
		
		float width= Screen.width;
		float height = Screen.height;
		
		// This uses the same fractions as OnGUI so the sizes match, and the positions below are
		// relative to the window. For example, 1280x720 gives an 820.5x165.5 window, a middle
		// button at (205.1, 55.2), and yes/no buttons 47.3 high at y 116.2, with x at 2 and 408.3.
		Rect windowrect = new Rect(width / 5.5f, height / 3.79f, width / 1.56f, height / 4.35f);
		
		float middleButtonWidth = windowrect.width/2;
		float middleButtonHeight = windowrect.height/ 3f;
		float middleButtonX= windowrect.width / 2- middleButtonWidth/2;
		float middleButtonY= windowrect.height/2-middleButtonHeight/2;
		
		float yesButtonWidth = windowrect.width/2;
		float yesButtonHeight = windowrect.height /3.5f;
		float yesButtonX = 2.0f;
		float yesButtonY = windowrect.height-yesButtonHeight-2;
		
		float noButtonWidth = windowrect.width/2;
		float noButtonHeight = windowrect.height/3.5f;
		float noButtonX = windowrect.width-noButtonWidth-2;
		float noButtonY = windowrect.height-noButtonHeight-2;
		
		if(GUI.Button(new Rect(middleButtonX, middleButtonY, middleButtonWidth, middleButtonHeight), string.Empty, emptyStyle)){
				ChartBoostAndroid.showInterstitial (null);
		}
		
		if(GUI.Button(new Rect(yesButtonX, yesButtonY, yesButtonWidth, yesButtonHeight), string.Empty, emptyStyle)){

			
			// Yes quits only when no NewAdmob interstitial is loaded; otherwise it shows the ad
			// and leaves the window open.
			if( NewAdmob.Admob.Interstitial.IsLoaded()) {
				NewAdmob.Admob.ShowInterstitial();
				
			} else {
				Application.Quit();
			}
			
		}
		
		if(GUI.Button(new Rect(noButtonX, noButtonY, noButtonWidth, noButtonHeight), string.Empty, emptyStyle)){
			showWindow = false;
		}
		
	}

     
}
