using UnityEngine;

public class AdapterScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Forces a 16:9 aspect (16 / 9 = 1.7777778) whatever the screen shape.
		camera.aspect = 1.7777778f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
