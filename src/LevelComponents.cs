/*
 * Runs the level HUD. It shows the level number and that level's saved best score, and it drains
 * the power bar whenever TractorDriver or TractorTopCollider raises reducePower and the game is
 * not paused. Each hit shrinks the bar by 0.05 and flashes it yellow for a moment. Once the bar is
 * below 0.06, a single blast replaces the tractor and powerLost is set.
 */
using UnityEngine;
using System.Collections;

public class LevelComponents : MonoBehaviour {
	/// <summary>
	/// Static, so its value outlives this component; nothing here sets it back to false.
	/// </summary>
	public static bool powerLost =false;
	bool collideOnce =true;
	public GUITexture mPower;
	public GUIText scoreText;
	public GUIText levelTxt;
	AudioSource blastSound;
	// Use this for initialization
	void Start () {
		
		Font font =(Font)Resources.Load("erasbd",typeof(Font));
		int fontSize = (int)(0.018f*Screen.width);
		scoreText.font = font;
		scoreText.fontSize = fontSize;
		levelTxt.font=font;
		levelTxt.fontSize=fontSize;
		levelTxt.text="Level-"+StaticVarriables.levelSelected;
		
		blastSound = gameObject.GetComponent<AudioSource>();
		
	}
	
	// Update is called once per frame
	void Update () {
		scoreText.text ="Scores:"+PlayerPrefs.GetInt("scores"+StaticVarriables.levelSelected,0);
		
		if(TractorDriver.reducePower || TractorTopCollider.reducePower){
			if(!StaticVarriables.isGamespaused){
				
				// Tracing a bar that starts at 0.2: hits take it to 0.15, then 0.10, then 0.05;
				// the next hit finds it below 0.06 and sets off the blast.
				if(mPower.transform.localScale.x >=.06f){
				mPower.color=new Color(248/255f,251/255f,15/255f,128/255f);
					StartCoroutine(powerColor());
					
						mPower.transform.localScale = new Vector3(mPower.transform.localScale.x-0.05f,mPower.transform.localScale.y,mPower.transform.localScale.z);
				// The bar also shifts left by 0.005 per hit while its x position is at least -0.1.
				if(mPower.transform.position.x>=-0.1f)
					mPower.transform.position= new Vector3(mPower.transform.position.x-0.005f,mPower.transform.position.y,mPower.transform.position.z);
				TractorDriver.reducePower=false;
				}else if(collideOnce){
						collideOnce=false;
						TractorTopCollider.reducePower =false;
						powerLost =true;
						blastSound.Play();
					GameObject blast  = Instantiate(Resources.Load ("TractorBlast")) as GameObject;
					// The blast is placed at the tractor's position before the tractor is
					// destroyed.
					blast.transform.position = GameObject.Find("tractor").transform.position;
					Destroy(GameObject.Find("tractor"));
				}
			}
		}
	}
	
	/// <summary>
	/// WaitForSeconds uses scaled time, so the grey colour returns 0.08 game seconds after the
	/// flash.
	/// </summary>
	IEnumerator powerColor(){
		yield return new WaitForSeconds(.08f);
		mPower.color=new Color(0.5f,.5f,.5f,.5f);
	}
}
