/*
 * Loads PreloadScene as soon as this object starts, with nothing drawn.
 */
using UnityEngine;

public class StartAnimation : MonoBehaviour {
	private float time = 0;
	private float showTime = 1.1F;
	private bool CanLoadLevel=false;
	// Use this for initialization
	void Start () {
		Application.LoadLevel("PreloadScene");
	}
	
	void OnGUI()
	{
	}
}
