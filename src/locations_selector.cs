/*
 * Draws a level-select menu with Unity's immediate-mode GUI: two stage buttons and a back button,
 * each built from an empty label and a GUIStyle. Every button loads a scene through loading and
 * plays a click sound. Pressing one raises asyncStart, so every later OnGUI pass covers the screen
 * with a loading overlay.
 */
using UnityEngine;
public class locations_selector : MonoBehaviour { 
	     
	public GUIStyle emptyStyleb;
	public GUIStyle emptyStyle1;
	public GUIStyle emptyStyle2;

	public AudioPlayer player;
	private bool asyncStart;
	public Texture loadingTexture;
	public Texture transparentTexture;

	void Start () 
	{
	}

	void Update () 
	{
	}

	void OnGUI()
	{
	
		float width= Screen.width;
		float height = Screen.height;
		 
        // stage one
		if (GUI.Button(new Rect(width / 3.8f , height/10, width/2, height/3), string.Empty, emptyStyle1))
		{
			loading ("gamePlay");
			asyncStart = true;
		}

        // second stage
		if (GUI.Button(new Rect(width / 3.8f , height/2.2f , width/2, height/3), string.Empty, emptyStyle2))
		{
			loading ("gamePlay_1");
			asyncStart = true;
		}

		// back
		if (GUI.Button(new Rect(width / 3.8f , height / 1.2f , width/2, height/10), string.Empty, emptyStyleb))
		{
			loading("MainMenu");
			ChartBoostAndroid.showInterstitial (null);
			
			asyncStart = true;
		}

		if (asyncStart)
		{
			// Nothing here clears asyncStart once it is set. The overlay fills the screen and
			// centres loadingTexture; for example, a 256-pixel-wide texture on a 1280-wide screen
			// starts at x = 512.
			GUI.DrawTexture(new Rect(0, 0, width, height), transparentTexture);
			GUI.DrawTexture(new Rect(width/2 - loadingTexture.width/2, height/2 - loadingTexture.height/2, loadingTexture.width, loadingTexture.height), loadingTexture);
		}

    }


	void loading(string level){

		Application.LoadLevel (level);
		player.playSound("button");
		asyncStart = true; 
		}


     
}
