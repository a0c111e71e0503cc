/*
 * The script serves the buttons of a level-selection screen, and each instance tells which button
 * it is by its GUITexture's name. A touch, or a mouse click when StaticVarriables.useMouseKeyBoard
 * is set, shrinks the button while it is held and restores it on release, then passes the name to
 * PressedButton. Next and Prev replace the LevelImageN object on screen with its neighbour from
 * Resources, update StaticVarriables.levelSelected and the label, and lock or unlock the new level
 * from a saved PlayerPrefs score. The lock result is kept in a static flag, so Select opens
 * TractorSelection only while the last Next or Prev left it unlocked.
 */
using UnityEngine;

public class LevelSelectButtons : MonoBehaviour
{
	
	/// <summary>
	/// The Select button: its name picks the wide, short press shape, and release handlers on any
	/// instance reset its scale.
	/// </summary>
	public GUITexture selectButton;

	public GUIText levelSlectedTxt,levelLockTxt;
	public Sprite logo;
	public GUITexture lockTexture;
	/// <summary>
	/// Static, so all instances share it: Next and Prev write it and Select reads it. Start sets it
	/// back to true because level 1 has no lock.
	/// </summary>
	private static bool unlockLevel = true;
	
	// Use this for initialization
	void Start ()
	{
		// Font size is 2.5% of screen width, truncated; a 1280-pixel-wide screen gives 32. Only
		// the selected-level label gets the custom font.
		Font font = (Font)Resources.Load("customFont", typeof(Font));
		int fontSize = (int)(Screen.width * .025f);
		levelSlectedTxt.font = font;
		levelSlectedTxt.fontSize = fontSize;
		levelLockTxt.fontSize = fontSize;
		levelLockTxt.text = string.Empty;
		lockTexture.enabled = false;
		unlockLevel = true;
		// Each Start resets the screen to level 1, so the label, the lock state and levelSelected
		// agree with the LevelImage1 shown first.
		StaticVarriables.levelSelected = 1;
		levelSlectedTxt.text = "Level-1";
		// Guards the second Find, which would otherwise throw when no "logo" object exists.
		if (GameObject.Find("logo")) 
		{
			GameObject.Find ("logo").GetComponent<SpriteRenderer> ().sprite = logo;
		}

	}
	
	// Update is called once per frame
	void Update ()
	{
		
		// Touches are ignored while the exit dialog is open, so the buttons behind it do not
		// react.
		if (Input.touchCount > 0 && !StaticVarriables.isExitDialog) 
		{
			foreach (Touch tc in Input.touches)
			{
				//check for press event
				if (tc.phase == TouchPhase.Began) 
				{
					// Each instance tests touches only against its own GUITexture, so only the
					// touched button changes.
					if (guiTexture.HitTest (tc.position)) 
					{
						// The Select button is wide and short, so it shrinks to 0.09 x 0.05; the
						// arrow buttons shrink to 0.062 x 0.1.
						if(guiTexture.name == selectButton.name)
						{
							transform.localScale = new Vector3 (0.09f, 0.05f, 1f);
						}
						else{
							transform.localScale = new Vector3 (0.062f, 0.1f, 1f);
						}
					}
				}
				
				//check for stationary or moving event
				if (tc.phase == TouchPhase.Moved || tc.phase == TouchPhase.Stationary)
				{
					if (guiTexture.HitTest (tc.position)) 
					{
						if(guiTexture.name == selectButton.name)
						{
							transform.localScale = new Vector3 (0.09f, 0.05f, 1f);
						}
						else{
							transform.localScale = new Vector3 (0.062f, 0.1f, 1f);
						}
					}
					else
					{
						// A finger off this button restores it; the Select button's own instance
						// gives it back its wider resting shape.
						transform.localScale = new Vector3 (0.065f, 0.11f, 1f);
						if(guiTexture.name == selectButton.name)
							selectButton.transform.localScale = new Vector3 (0.1f, 0.06f, 1f);
					}
				}
				
				//check for release event
				if (tc.phase == TouchPhase.Ended) 
				{
					// The action fires only if the finger is lifted over the button; lifting
					// elsewhere leaves the restore from the Moved phase in place.
					if (guiTexture.HitTest (tc.position)) 
					{
						transform.localScale = new Vector3 (0.065f, 0.11f, 1f);
						if(guiTexture.name == selectButton.name)
						{
							// On touch, the click sound is requested only for the Select button.
							StaticVarriables.sounds();
						}
						selectButton.transform.localScale = new Vector3 (0.1f, 0.06f, 1f);
						PressedButton(guiTexture.name);

					}
				}
				
				
			}
		}
		
	}

	/// <summary>
	/// With a mouse, the action runs on press, and OnMouseUp restores the scale and plays the
	/// sound.
	/// </summary>
	void OnMouseDown()
	{
		if (StaticVarriables.useMouseKeyBoard) {
			// This compares against a literal name, not selectButton.name, so the Select object
			// must be named "SelectBtn" for both checks to agree.
			if(guiTexture.name == "SelectBtn")
			{
				transform.localScale = new Vector3 (0.09f, 0.05f, 1f);
			}
			else{
				transform.localScale = new Vector3 (0.062f, 0.1f, 1f);
			}
			
			PressedButton(guiTexture.name);
		}
	}

	void OnMouseUp ()
	{
		if(StaticVarriables.useMouseKeyBoard)
		{
			transform.localScale = new Vector3 (0.065f, 0.11f, 1f);
			selectButton.transform.localScale = new Vector3 (0.1f, 0.06f, 1f);
			StaticVarriables.sounds();
		}
	}

	
	/// <summary>
	/// Only the first LevelImage object found is handled. The lock check runs before levelSelected
	/// changes, so Next reads the score of the level being left. For example, at level 2 it reads
	/// "scores2", and a value of 10 or more unlocks level 3.
	/// </summary>
	void PressedButton (string btnName)
	{
		if (btnName == "NextBtn") 
		{
			// LevelImage1 placed in the scene has no "(Clone)" suffix; images made by Instantiate
			// carry one, so both names are checked.
			if (GameObject.Find("LevelImage1")) 
			{
				if(PlayerPrefs.GetInt("scores"+StaticVarriables.levelSelected,0) >= 10)
				{
					levelLockTxt.text = string.Empty;
					lockTexture.enabled = false;
					unlockLevel = true;
				}
				else{
					levelLockTxt.text = "Complete level 1 \nand \n"+"get min "+10+" scores to unlock";
					lockTexture.enabled = true;
					unlockLevel = false;
				}
				// levelSelected is updated only after the score check, which still needs the old
				// level number.
				StaticVarriables.levelSelected = 2;
				levelSlectedTxt.text = "Level-2";
				// The new image gets a different name, "LevelImage2(Clone)", so the next Find
				// cannot mistake it for the one being destroyed.
				Destroy (GameObject.Find ("LevelImage1"));
				Instantiate (Resources.Load ("LevelImage2"));
			} else if (GameObject.Find ("LevelImage1(Clone)")) 
			{
				if(PlayerPrefs.GetInt("scores"+StaticVarriables.levelSelected,0) >= 10)
				{
					levelLockTxt.text = string.Empty;
					lockTexture.enabled = false;
					unlockLevel = true;
				}
				else{
					levelLockTxt.text = "Complete level 1 \nand \n"+"get min "+10+" scores to unlock";
					lockTexture.enabled = true;
					unlockLevel = false;
				}
				StaticVarriables.levelSelected = 2;
				levelSlectedTxt.text = "Level-2";
				Destroy (GameObject.Find ("LevelImage1(Clone)"));
				Instantiate (Resources.Load ("LevelImage2"));
			} else if (GameObject.Find ("LevelImage2(Clone)")) 
			{
				if(PlayerPrefs.GetInt("scores"+StaticVarriables.levelSelected,0) >=10 )
				{
					levelLockTxt.text = string.Empty;
					lockTexture.enabled = false;
					unlockLevel = true;
				}
				else{
					levelLockTxt.text = "Complete level 2 \nand \n"+"get min "+10+" scores to unlock";
					lockTexture.enabled = true;
					unlockLevel = false;
				}
				StaticVarriables.levelSelected = 3;
				levelSlectedTxt.text = "Level-3";
				Destroy (GameObject.Find ("LevelImage2(Clone)"));
				Instantiate (Resources.Load ("LevelImage3"));
			} else if (GameObject.Find ("LevelImage3(Clone)")) 
			{
				if(PlayerPrefs.GetInt("scores"+StaticVarriables.levelSelected,0) >=10 )
				{
					levelLockTxt.text = string.Empty;
					lockTexture.enabled = false;
					unlockLevel = true;
				}
				else{
					levelLockTxt.text = "Complete level 3 \nand \n"+"get min "+10+" scores to unlock";
					lockTexture.enabled = true;
					unlockLevel = false;
				}
				StaticVarriables.levelSelected = 4;
				levelSlectedTxt.text = "Level-4";
				Destroy (GameObject.Find ("LevelImage3(Clone)"));
				Instantiate (Resources.Load ("LevelImage4"));
			}else if (GameObject.Find ("LevelImage4(Clone)")) 
			{
				if(PlayerPrefs.GetInt("scores"+StaticVarriables.levelSelected,0) >= 10)
				{
					levelLockTxt.text = string.Empty;
					lockTexture.enabled = false;
					unlockLevel = true;
				}
				else{
					levelLockTxt.text = "Complete level 4 \nand \n"+"get min "+10+" scores to unlock";
					lockTexture.enabled = true;
					unlockLevel = false;
				}
				// Level 5 is the last, and no branch handles LevelImage5(Clone), so Next does
				// nothing there.
				StaticVarriables.levelSelected = 5;
				levelSlectedTxt.text = "Level-5";
				Destroy (GameObject.Find ("LevelImage4(Clone)"));
				Instantiate (Resources.Load ("LevelImage5"));
			}
		}
		else if(btnName == "PrevBtn") 
		{
			// Prev reads the score of the level just before the target. From level 5 it reads
			// "scores3" and targets level 4, the same rule Next applies.
			if (GameObject.Find("LevelImage5(Clone)")) 
			{
				if(PlayerPrefs.GetInt("scores"+(StaticVarriables.levelSelected-2),0) >= 10)
				{
					levelLockTxt.text = string.Empty;
					lockTexture.enabled = false;
					unlockLevel = true;
				}
				else{
					levelLockTxt.text = "Complete level 3 \nand \n"+"get min "+10+" scores to unlock";
					lockTexture.enabled = true;
					unlockLevel = false;
				}
				StaticVarriables.levelSelected = 4;
				levelSlectedTxt.text = "Level-4";
				Destroy (GameObject.Find ("LevelImage5(Clone)"));
				Instantiate (Resources.Load ("LevelImage4"));
			}
			else if (GameObject.Find ("LevelImage4(Clone)")) 
			{
				if(PlayerPrefs.GetInt("scores"+(StaticVarriables.levelSelected-2),0) >=10 )
				{
					levelLockTxt.text = string.Empty;
					lockTexture.enabled = false;
					unlockLevel = true;
				}
				else{
					levelLockTxt.text = "Complete level 2 \nand \n"+"get min "+10+" scores to unlock";
					lockTexture.enabled = true;
					unlockLevel = false;
				}
				StaticVarriables.levelSelected = 3;
				levelSlectedTxt.text = "Level-3";
				Destroy (GameObject.Find ("LevelImage4(Clone)"));
				Instantiate (Resources.Load ("LevelImage3"));
			}
			else if (GameObject.Find ("LevelImage3(Clone)")) 
			{
				if (PlayerPrefs.GetInt ("scores" + (StaticVarriables.levelSelected - 2), 0) >= 10) 
				{
					levelLockTxt.text = string.Empty;
					lockTexture.enabled = false;
					unlockLevel = true;
				}
				else{
					levelLockTxt.text = "Complete level 1 \nand \n"+"get min "+10+" scores to unlock";
					lockTexture.enabled = true;
					unlockLevel = false;
				}
				Debug.Log (PlayerPrefs.GetInt ("scores" + (StaticVarriables.levelSelected - 2), 0));
				Debug.Log (StaticVarriables.levelSelected);
				StaticVarriables.levelSelected = 2;
				levelSlectedTxt.text = "Level-2";
				Destroy (GameObject.Find ("LevelImage3(Clone)"));
				Instantiate (Resources.Load ("LevelImage2"));
			}else if (GameObject.Find ("LevelImage2(Clone)")) 
			{
				// Going back to level 1 needs no score check, since level 1 is never locked.
				levelLockTxt.text = string.Empty;
				lockTexture.enabled = false;
				unlockLevel = true;
				StaticVarriables.levelSelected = 1;
				levelSlectedTxt.text = "Level-1";
				Destroy (GameObject.Find ("LevelImage2(Clone)"));
				Instantiate (Resources.Load ("LevelImage1"));
			}
		}
		else if(btnName == "SelectBtn" && unlockLevel)
		{
			// The image name comes from levelSelected; for example, level 3 destroys
			// "LevelImage3(Clone)" before the tractor screen loads.
			Destroy(GameObject.Find("LevelSelection(Clone)"));
			Destroy (GameObject.Find("LevelImage"+StaticVarriables.levelSelected+"(Clone)"));
			Instantiate(Resources.Load("TractorSelection"));
		}
	}
}
