/*
 * Fills the level complete dialog from the run's saved "scores" value and handles its buttons. A
 * press shrinks a button and a release over it plays a sound. The button's GUITexture name then
 * selects a StaticVarriables action, or opens the exit dialog. Touches are ignored while an exit
 * dialog is open.
 */
using UnityEngine;

public class LevelCompletedDialogButton : MonoBehaviour {

	public GUIText mCongrat,scoreTxt,congrata;
	// Use this for initialization
	void Start () {
		// Text size follows screen width; at 1280 pixels wide this gives (int)28.16 = 28.
		int fontSize = (int)(0.022f*Screen.width);
		mCongrat.fontSize =fontSize;
		scoreTxt.fontSize =fontSize;
		congrata.fontSize =fontSize;
		
		
		
		int scores= PlayerPrefs.GetInt("scores",0);
		// Each item is worth 10 points, so a score of 30 shows 3 items.
		int items = scores/10;
		// Below 10 means no item was kept, the same threshold under which countItems saves no best
		// score.
		if(scores>=10){
		congrata.text="Congratulation!";
			scoreTxt.text="Items: "+items+"/10"+"\n\nTotal Scores: "+scores;	
		}
		else{
					congrata.text="Oh no!";
			scoreTxt.text="Items: "+items+"/10"+"\n\nTotal Score: 0 \nGet min 10 scores to complete level";	
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.touchCount>0 && !StaticVarriables.isExitDialog){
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
	/// With mouse input the action runs on release, after the press has shrunk the button.
	/// </summary>
	void OnMouseUp(){
		if(StaticVarriables.useMouseKeyBoard){
			
				transform.localScale= new Vector3(0.065f,.11f,1);
					StaticVarriables.sounds();
					PressedButton(guiTexture.name);
			}
	}
	
	void PressedButton(string btnName){
		 if(btnName == "MainMenuBtn"){
				StaticVarriables.MainMenu();
			}else if(btnName =="NextLevelBtn"){
						// Advances only when this level has a saved best above zero and is below
						// level 5; on level 5 the button does nothing.
						if(PlayerPrefs.GetInt("scores"+StaticVarriables.levelSelected,0)>0 && StaticVarriables.levelSelected<5)
							StaticVarriables.nextLevel();
					
				}
				else if(btnName=="HowToPlayBtn")
				{
						
					}
				else if(btnName =="ExitBtn"){
					// The flag is set before the dialog is created, so this dialog's Update stops
					// handling touches from the next frame.
					StaticVarriables.isExitDialog =true;
					Instantiate(Resources.Load("ExitDialog"));
					}
				
				else if(btnName =="RetryBtn"){
						
					StaticVarriables.retryLevel();
					}
	}
}
