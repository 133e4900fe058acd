/*
 * Forwards a call to the ResultController on the object tagged UIRoot, which Start looks up once.
 */
using UnityEngine;

public class ResultAnimationNotify : MonoBehaviour {

	private GameObject goUiRoot;

	// Use this for initialization
	void Start () {
		goUiRoot = GameObject.FindGameObjectWithTag("UIRoot");
	}
	
	public void ShowViewAfterResult() {
		goUiRoot.GetComponent<ResultController>().ShowViewAfterResult();
	}
}
