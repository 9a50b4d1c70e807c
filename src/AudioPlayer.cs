using UnityEngine;

public class AudioPlayer : MonoBehaviour {

	public AudioClip[] clips;

	// Plays the clip of that name through this object's AudioSource.
	public void playSound (string name) {
		foreach (AudioClip clip in clips)
			if (clip.name == name)
				GetComponent<AudioSource>().PlayOneShot(clip);
	}
}
