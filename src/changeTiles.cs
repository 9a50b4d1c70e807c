using UnityEngine;

public class changeTiles : MonoBehaviour {

	// The seven tile sets; map 1 is the first.
	public GameObject[] tileSets;

	// Shows or hides tile set number map as show says, and hides the other six.
	public void showMap (bool show, int map) {
		for (int i = 0; i < tileSets.Length; i++)
			tileSets[i].SetActive(show && i == map - 1);
	}
}
