using UnityEngine;

public class timeSinceStart {

	// The seconds since the game started, from the engine's clock.
	public static float SinceTime { get { return Time.time; } }
}
