using UnityEngine;

public class AboutPage : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Other scripts read this flag while the about page is open.
		StaticVarriables.aboutPage=true;
	}
	
	// Update is called once per frame
	void Update () {
	   
		// Taps are ignored while the exit dialog is open.
		if(Input.touchCount>0 && !StaticVarriables.isExitDialog){
		foreach(Touch touch in Input.touches){
			
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)){
				
					Destroy(gameObject);
					StaticVarriables.aboutPage=false;
				}
			}
		}
	}
}
