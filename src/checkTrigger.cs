/*
 * Entering a collider tagged triggers turns on auto-run and, unless locked, recolors fog and
 * camera background, shows the current map and then locks. Leaving one stops auto-run and starts a
 * five-second Update countdown that unlocks.
 */
using UnityEngine;

public class checkTrigger : MonoBehaviour {

	private csTempleRun azmat;
	private changeTiles tiles;
	private bool disabled;
	public Color FogColor;
	private bool exitVoid;
	private float time;
	
	private int currentMap = 1;
	
	// Use this for initialization
	void Awake () 
	{
		currentMap = 1;
		azmat = GameObject.Find("TheRunner").GetComponent<csTempleRun>();
		tiles = GameObject.Find("TheRunner").GetComponent<changeTiles>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (exitVoid)
		{
			time += Time.deltaTime;
			
			if (time > 5)
			{
				disabled = false;
				exitVoid = false;
				time = 0;
			}
		}
	}
	
	void OnTriggerEnter(Collider tr)
	{
		print(tr.gameObject.name);
		
		if (tr.gameObject.tag == "triggers")
		{
			azmat.playerAutoRun = true;
			
			// While locked, repeated trigger entries only re-enable auto-run.
			if (!disabled)
			{
				RenderSettings.fogColor = FogColor;
				GameObject.Find("Main Camera").GetComponent<Camera>().backgroundColor = FogColor;
				
				disabled = true;
				
				tiles.showMap(true, currentMap);
				
				// Maps cycle 1 through 7; after map 7 shows, the index returns to 1.
				if (currentMap <= 6)
				{
					currentMap++;
				}
				else if (currentMap == 7)
				{
					currentMap = 1;
				}
			}
		}
	}
	
	void OnTriggerExit(Collider tr)
	{
		print(tr.gameObject.name);
		
		if (tr.gameObject.tag == "triggers")
		{
			azmat.playerAutoRun = false;
			
			exitVoid = true;
			time = 0;
		}
	}
}
