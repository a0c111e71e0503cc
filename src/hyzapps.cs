using UnityEngine;

public class hyzapps : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Shows a Heyzap interstitial as soon as this object starts.
		Heyzap.HZInterstitialAd.Show();
		print("hyyy");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
