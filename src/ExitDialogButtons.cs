/*
 * Drives the Yes and No buttons of an exit dialog. A button shrinks while a touch or mouse press
 * is on it, and releasing it passes its GUITexture name to StaticVarriables.exitGame. On start it
 * also decides whether to show its own backdrop, and it raises the exit dialog flag that other
 * dialogs check before they react to touches.
 */
using UnityEngine;

public class ExitDialogButtons : MonoBehaviour {
	
	public GUITexture transparent_bg ;
	
		// Use this for initialization
	void Start () {
		
		// If a pause dialog clone is already in the scene, this backdrop stays hidden; otherwise
		// it is shown.
		if(GameObject.Find("GamePauseDialog(Clone)")){
			transparent_bg.enabled =false;
				
		}
		else{
			
				transparent_bg.enabled =true;		
		}
		
		StaticVarriables.isExitDialog=true;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.touchCount>0){
		foreach(Touch touch in Input.touches){
			
			if(touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)){
			transform.localScale= new Vector3(0.062f,.1f,1);
				}
			// A held touch that slides off the button brings back the larger scale, so only a
			// release over the button counts.
			if(touch.phase==TouchPhase.Moved || touch.phase == TouchPhase.Stationary){
				
				if(guiTexture.HitTest(touch.position)){
					transform.localScale = new Vector3(0.062f,.1f,1);
				}else{
					transform.localScale = new Vector3(0.065f,.11f,1);
				}
				
				
				
				}
			
			if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)){
				transform.localScale= new Vector3(0.065f,.11f,1);
					PressedButton(guiTexture.name);
			}
		}
		}
	}
	/// <summary>
	/// With mouse input the action fires on press, not on release.
	/// </summary>
	void OnMouseDown(){
			if(StaticVarriables.useMouseKeyBoard){
			transform.localScale= new Vector3(0.062f,.1f,1);
					PressedButton(guiTexture.name);	
			}
		}
	 void OnMouseUp(){
				transform.localScale= new Vector3(0.065f,.11f,1);
			}


	void PressedButton(string btnName){
		if(btnName == "YesBtn" || btnName =="NoBtn"){
			
		StaticVarriables.exitGame(btnName);
		}
		
		
		}
}
