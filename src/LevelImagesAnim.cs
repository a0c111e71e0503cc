using UnityEngine;

public class LevelImagesAnim : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Grows 0.02 per frame while the width is at most 0.38, so it stops at about 0.40.
		if(transform.localScale.x<=0.38f){
			transform.localScale = new Vector3(transform.localScale.x+0.02f,transform.localScale.y+0.02f,0.1f);
			
		}
	}
}
