using UnityEngine;

public class completes : MonoBehaviour {
	// Use this for initialization
	void Start () {
				// Needs an object named Admob in the scene, or Find returns null.
				GameObject.Find("Admob").SendMessage("ShowInterstitial");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
