using UnityEngine;
using UnityEngine.Advertisements;


public class pausedd : MonoBehaviour {
	// Use this for initialization
	void Start () {
				// Shows one Unity Ads ad when this object starts.
				Advertisement.Show();

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
