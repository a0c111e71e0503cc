/*
 * The script handles the pause dialog's buttons. Touch shrinks a button while it is held, and
 * release over the button restores it, plays the click sound and dispatches by the GUITexture's
 * name to StaticVarriables actions. Mouse input does the same when useMouseKeyBoard is set.
 */
using UnityEngine;

public class PauseDialogButtons : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.touchCount > 0 && !StaticVarriables.isExitDialog) {
			foreach (Touch tc in Input.touches)
			{
				//check for press event
				if (tc.phase == TouchPhase.Began) {
					if (guiTexture.HitTest (tc.position)) {
						transform.localScale = new Vector3 (0.062f, 0.1f, 1f);
					}
				}
				
				//check for stationary or moving event
				if (tc.phase == TouchPhase.Moved || tc.phase == TouchPhase.Stationary) {
					if (guiTexture.HitTest (tc.position)) {
						transform.localScale = new Vector3 (0.062f, 0.1f, 1f);
					} else {
						transform.localScale = new Vector3 (0.065f, 0.11f, 1f);
					}
				}
				
				//check for release event
				if (tc.phase == TouchPhase.Ended) {
					if (guiTexture.HitTest (tc.position)) {
						transform.localScale = new Vector3 (0.065f, 0.11f, 1f);
						StaticVarriables.sounds();
						PressedButton(guiTexture.name);

					}
				}
				
				
			}
		}
		
	}
	
	/// <summary>
	/// The mouse path acts on release, like the touch path.
	/// </summary>
	void OnMouseDown()
	{
		if (StaticVarriables.useMouseKeyBoard) {
			transform.localScale = new Vector3 (0.062f, 0.1f, 1f);}
	}
	
	void OnMouseUp ()
	{
		if (StaticVarriables.useMouseKeyBoard) {
			transform.localScale = new Vector3 (0.065f, 0.11f, 1f);
			StaticVarriables.sounds();
			PressedButton(guiTexture.name);
		}

	}
	
	void PressedButton (string btnName)
	{
		if (btnName == "MainMenuBtn") {
			StaticVarriables.MainMenu();
		}else if (btnName == "PlayBtn") {
					StaticVarriables.playGame();
			
		}else if (btnName == "HowToPlayBtn") {
					Application.OpenURL("https://play.google.com/store/apps/developer?id=PridaTro");
			
		}else if (btnName == "ExitBtn") {
					// The flag is set before the dialog is created, so these touch handlers and
					// the others that check isExitDialog stop responding from the next frame.
					StaticVarriables.isExitDialog = true;
					Instantiate(Resources.Load("ExitDialog"));
		}else if (btnName == "RetryBtn") {

		}

	}
	
}
