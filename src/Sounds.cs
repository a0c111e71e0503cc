/*
 * The script is a sound on/off toggle whose texture shows the state: normImage means on and
 * presImage means off. Start matches the texture to StaticVarriables.psoundOnOff. A touch released
 * over the button, or a mouse release, flips both the texture and the flag.
 */
using UnityEngine;

public class Sounds : MonoBehaviour
{

	
	public Texture2D presImage,normImage;
	// Use this for initialization
	void Start ()
	{
		if (StaticVarriables.psoundOnOff) {
			guiTexture.texture = normImage;
		} else {
			guiTexture.texture = presImage;
		}
	}
		
	// Update is called once per frame
	void Update ()
	{
		// Touch input is ignored while the game is paused.
		if (Input.touchCount > 0 && !StaticVarriables.isGamespaused) {
			foreach (Touch tc in Input.touches) {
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
						// The current texture decides the new state; if it is neither image,
						// nothing changes.
						if (guiTexture.texture == normImage) {
							guiTexture.texture = presImage;
							StaticVarriables.psoundOnOff=false;
						} else if (guiTexture.texture == presImage) {
							guiTexture.texture = normImage;
							StaticVarriables.psoundOnOff=true;
							// The click sound is requested only when sound is being switched on.
							StaticVarriables.sounds();
						}
						
					}
				}
					
					
			}
		}
	}

	void OnMouseDown()
	{
		if (StaticVarriables.useMouseKeyBoard) 
		{
			transform.localScale = new Vector3 (0.062f, 0.1f, 1f);
		}
	}

	void OnMouseUp()
	{
		if(StaticVarriables.useMouseKeyBoard)
		{
			transform.localScale = new Vector3 (0.065f, 0.11f, 1f);
			if (guiTexture.texture == normImage) {
				guiTexture.texture = presImage;
				StaticVarriables.psoundOnOff=false;
			} else if (guiTexture.texture == presImage) {
				guiTexture.texture = normImage;
				StaticVarriables.psoundOnOff=true;
				StaticVarriables.sounds();
			}
		}
	}
}
