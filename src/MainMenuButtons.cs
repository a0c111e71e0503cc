using UnityEngine;

public class MainMenuButtons : MonoBehaviour
{
	public GUITexture playBtn;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		// Touches are ignored while the exit dialog or the about page is open.
		if (Input.touchCount > 0 && !StaticVarriables.isExitDialog && !StaticVarriables.aboutPage) {
			foreach (Touch tc in Input.touches)
			{
				//check for press event
				if (tc.phase == TouchPhase.Began) {
					if (guiTexture.HitTest (tc.position)) {
						// The Play button has its own larger scale, so it is resized through the
						// playBtn reference and not this transform.
						if(guiTexture.name == playBtn.name)
						{
							playBtn.transform.localScale = new Vector3 (0.17f, 0.28f, 1f);
						}
						else{
							transform.localScale = new Vector3 (0.07f, 0.12f, 1f);
						}
					}
				}
				
				//check for stationary or moving event
				if (tc.phase == TouchPhase.Moved || tc.phase == TouchPhase.Stationary) {
					if (guiTexture.HitTest (tc.position)) {
						if(guiTexture.name == playBtn.name)
						{
							playBtn.transform.localScale = new Vector3 (0.17f, 0.28f, 1f);
						}
						else{
							transform.localScale = new Vector3 (0.07f, 0.12f, 1f);
						}
					} else {
						// When the finger is off this button it is restored; the Play button's own
						// instance gives it back its larger resting scale.
						transform.localScale = new Vector3 (0.08f, 0.13f, 1f);
						if(guiTexture.name == playBtn.name)
							playBtn.transform.localScale = new Vector3 (0.18f, 0.29f, 1f);
					}
				}
				
				//check for release event
				if (tc.phase == TouchPhase.Ended) {
					if (guiTexture.HitTest (tc.position)) {
						transform.localScale = new Vector3 (0.08f, 0.13f, 1f);
						playBtn.transform.localScale = new Vector3 (0.18f, 0.29f, 1f);
						StaticVarriables.sounds();
						PressedButton(guiTexture.name);

					}
				}
				
				
			}
		}
		
	}
	
	public void PressedButton (string button)
	{
		if (button == "PlayBtn") {
					// MainMenu is a scene object on first load and a "(Clone)" after returning
					// from level selection, so both names are checked.
					if (GameObject.Find ("MainMenu(Clone)")) {
						Destroy (GameObject.Find ("MainMenu(Clone)"));
					} else {
						Destroy (GameObject.Find ("MainMenu"));
					}
					Instantiate (Resources.Load ("LevelSelection"));
		}else if (button == "LikeBtn") {
					Application.OpenURL("market://details?id=com.pridatro.farm.tractor.simulator");
		}else if (button == "AboutBtn") {
					Instantiate (Resources.Load ("AboutPage"));
		}else if (button == "RateUsBtn") {
					Application.OpenURL("https://play.google.com/store/apps/developer?id=PridaTro");
		}else if(button == "FaceBookBtn"){
		}

	}
}
