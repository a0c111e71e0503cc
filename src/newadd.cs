using UnityEngine;
using UnityEngine.Advertisements;

public class newadd : MonoBehaviour {
	public string zoneId;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI () {
		// The button's position and size are each 20% of the screen. On 1280x720 that puts it at
		// (256,144), sized 256x144.
		if ( GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.2f, Screen.width * 0.2f, Screen.height * 0.2f), "Show ad") )
		{
			Advertisement.Show(zoneId);
		}
	}
}
