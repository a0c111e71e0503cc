using UnityEngine;

public class SecondCamera : MonoBehaviour
{
		private float pos = 0f;
		private float aboutAlpha = 0f;
		// Use this for initialization
		void Start ()
		{
		
		}
	
		// Update is called once per frame
		void Update ()
		{
		// Each frame while "items" exists, it moves right by 0.05 units and the about button fades
		// in and grows.
		if (GameObject.Find ("items")) {
						GameObject.Find ("items").transform.Translate (0.05f, 0f, 0f);
						// The alpha climbs by 0.01 per frame, reaching 1 after 100 frames, and
						// keeps rising past that since it is never clamped.
						aboutAlpha += 0.01f;
						GameObject.Find ("menu_about_btn").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, aboutAlpha);
						GameObject.Find ("menu_about_btn").transform.localScale = new Vector2 (GameObject.Find ("menu_about_btn").transform.localScale.x + 0.01f, GameObject.Find ("menu_about_btn").transform.localScale.y + 0.01f);
				}
				if (Input.touchCount > 0) {
						foreach (Touch tc in Input.touches) {
								//check for press event
								if (tc.phase == TouchPhase.Began) {
										if (guiTexture.HitTest (tc.position)) {
						
										}
								}
				
								//check for stationary or moving event
								if (tc.phase != TouchPhase.Moved && tc.phase == TouchPhase.Stationary) {
						
								}
				
								//check for release event
								if (tc.phase == TouchPhase.Ended) {
				
								}
				
				
						}
				}

		}
}
