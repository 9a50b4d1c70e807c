using UnityEngine;

public class csTempleRun : MonoBehaviour {

	// Set by checkTrigger while the runner is in a trigger zone.
	public bool playerAutoRun;
}
