/*
 * Handles the in-level Pause and Retry buttons with the same shrink-on-press and act-on-release
 * pattern used by the dialogs. Touch input is ignored while the game is paused, but the mouse path
 * checks only useMouseKeyBoard.
 */
using UnityEngine;

public class LevelSceneButton : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// While the game is paused, on-screen buttons underneath a dialog do not respond to
		// touches.
		if(Input.touchCount>0 && !StaticVarriables.isGamespaused){
		foreach(Touch touch in Input.touches){
			
			if(touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)){
			transform.localScale= new Vector3(0.062f,.1f,1);
				}
			if(touch.phase==TouchPhase.Moved || touch.phase == TouchPhase.Stationary){
				
				if(guiTexture.HitTest(touch.position)){
					transform.localScale = new Vector3(0.062f,.1f,1);
				}else{
					transform.localScale = new Vector3(0.065f,.11f,1);
				}
				
				}
			
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)){
				transform.localScale= new Vector3(0.065f,.11f,1);
					StaticVarriables.sounds();
					PressedButton(guiTexture.name);
			}
		}
		}
	}
	void OnMouseDown(){
			if(StaticVarriables.useMouseKeyBoard){
			transform.localScale= new Vector3(0.062f,.1f,1);
			}
		}
	 /// <summary>
	 /// On mouse release the sound plays and then the action runs, matching the touch path.
	 /// </summary>
	 void OnMouseUp(){
		if(StaticVarriables.useMouseKeyBoard){
				transform.localScale= new Vector3(0.065f,.11f,1);
					StaticVarriables.sounds();
					PressedButton(guiTexture.name);
			}
		}


	void PressedButton(string btnName){
		  if(btnName == "GamePauseBtn"){
					StaticVarriables.pausGameButton();
				}
			else if(btnName == "RetryBtn"){
					StaticVarriables.retryLevel();
				}
		}
}
