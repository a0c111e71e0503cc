using UnityEngine;

public class interstitial : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void showads(){
	}
}
