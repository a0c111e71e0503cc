/*
 * Handles the Main Menu and Retry buttons of the level failed dialog. A touch press shrinks a
 * button, and a release over it restores the scale, plays a sound and dispatches on the GUITexture
 * name. Unlike the other dialogs, touch handling here is not blocked by the exit dialog flag.
 */
using UnityEngine;

public class LevelFailedButtons : MonoBehaviour {
	// Use this for initialization
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.touchCount>0){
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
	/// <summary>
	/// The mouse action runs on press, while the release only restores the scale and plays the
	/// sound, so the action comes before the click sound.
	/// </summary>
	void OnMouseDown(){
			if(StaticVarriables.useMouseKeyBoard){
			transform.localScale= new Vector3(0.062f,.1f,1);
					PressedButton(guiTexture.name);
		}
		}
	 void OnMouseUp(){
		if(StaticVarriables.useMouseKeyBoard){
				transform.localScale= new Vector3(0.065f,.11f,1);
					StaticVarriables.sounds();
			    
			}
		}


	/// <summary>
	/// Names other than the two handled here are ignored.
	/// </summary>
	void PressedButton(string btnName){
		 if(btnName == "MainMenuBtn"){
				
				
				StaticVarriables.MainMenu();
			}
			else if(btnName == "RetryBtn"){
				//restart game load current
				StaticVarriables.retryLevel();
				}
		}
}
