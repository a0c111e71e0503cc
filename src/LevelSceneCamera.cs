/*
 * Chooses the background sprite for the selected level, then each frame follows the tractor two
 * units ahead and zooms out while it moves fast. Escape opens the pause dialog only when no pause,
 * failed or complete dialog exists and the tractor is still present.
 */
using UnityEngine;

public class LevelSceneCamera : MonoBehaviour {
	private GameObject mTractor;
	public SpriteRenderer bgSprite;
	
	public Sprite bgImage1;
	public Sprite bgImage2;
	public Sprite bgImage3;
	public Sprite bgImage4;
	public Sprite bgImage5;
	// Use this for initialization
	void Start () {
		// A level outside 1 to 5 keeps whatever sprite the scene already set.
		if(StaticVarriables.levelSelected ==1){
			bgSprite.sprite =bgImage1;
		}else if(StaticVarriables.levelSelected ==2){
			bgSprite.sprite =bgImage2;
		}else if(StaticVarriables.levelSelected ==3){
			bgSprite.sprite =bgImage3;
		}else if(StaticVarriables.levelSelected ==4) {
			bgSprite.sprite =bgImage4;
		}else if(StaticVarriables.levelSelected ==5) {
			bgSprite.sprite =bgImage5;
		}
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Escape) && !GameObject.Find("GamePauseDialog(Clone)") && !GameObject.Find("LevelFailedDialog(Clone)") &&!GameObject.Find("LevelCompleteDialog(Clone)") && GameObject.Find("tractor")){
			StaticVarriables.pausGameButton();
		}
		// mTractor holds the last tractor found, and every later use is guarded by a fresh Find,
		// so nothing reads it after the tractor is destroyed.
		if(GameObject.Find("tractor")){
			mTractor = GameObject.Find("tractor");
		}
		if(GameObject.Find("tractor")){
				// At an x velocity of 10 or more, the size grows by 0.05 per frame until it passes
				// 10; otherwise it shrinks back until it drops under 8. The rate is per frame, so
				// it depends on frame rate.
				if(mTractor.rigidbody2D.velocity.x>=10){
					if(Camera.main.orthographicSize<=10){
						Camera.main.orthographicSize= Camera.main.orthographicSize+0.05f;
					}
				}else{
					if(Camera.main.orthographicSize>=8){
						Camera.main.orthographicSize= Camera.main.orthographicSize-0.05f;
					}
				}
			}
		// The background scales with the camera; a size of 8 gives a scale of 3.6.
		bgSprite.transform.localScale = new Vector3(Camera.main.orthographicSize*0.45f,Camera.main.orthographicSize*0.45f,1);
		
		if(GameObject.Find("tractor")){
				transform.position = new Vector3(mTractor.transform.position.x+2,mTractor.transform.position.y,transform.position.z);
			
		}
	}
}
