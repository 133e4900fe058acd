using UnityEngine;

public class AlwayAudio : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Keeps this object, and its audio, alive when a new scene loads instead of being
		// destroyed with the old one.
		DontDestroyOnLoad(gameObject);
	}
}
