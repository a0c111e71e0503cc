/*
 * Runs a tractor-selection screen in which several instances of this script sit on the NextBtn,
 * PrevBtn and SelectBtn textures. Next and Prev swap the displayed tractor prefab one step and set
 * StaticVarriables.tractorSelected. They also compare the saved total score with that tractor's
 * threshold to show or hide the lock text and texture. The static unlockTractor flag carries that
 * result from the arrow instance that ran last to the SelectBtn instance, which starts the level
 * only when the flag is true. Touch input acts when a finger lifts over a button; mouse input,
 * when enabled, acts on press.
 */
using UnityEngine;

public class TractorSelectionButton : MonoBehaviour
{
    public GUITexture selectButton;
    public GUIText tractorSlectedTxt;
	public Sprite logo;
    private int totalPoints;

    public GUIText tractorLockTxt;
    public GUITexture lockTexture;
    /// <summary>
    /// Static, so every instance shares one value: the arrow instances write it in PressedButton
    /// and the SelectBtn instance reads it there.
    /// </summary>
    private static bool unlockTractor=true;

    void Start()
    {
        // Both texts get the font found under this name in a Resources folder, loaded separately
        // by each instance.
        Font font = (Font)Resources.Load("erasbd", typeof(Font));

        // Font sizes scale with screen width and are truncated to int. On a 1280-pixel-wide screen
        // the tractor name gets 32 and the lock text 25, since 25.6 is truncated.
        int fontSize = (int)(Screen.width * (2.5f / 100));//2.5%
        tractorSlectedTxt.font = font;
        tractorSlectedTxt.fontSize = fontSize;

        tractorLockTxt.fontSize = (int)(Screen.width * (2.0f / 100));//2%
        tractorLockTxt.font = font;
        tractorLockTxt.text = string.Empty;
        lockTexture.enabled = false;

        // The screen always opens on tractor 1, which has no threshold, so the shared lock is
        // cleared with the lock text above.
        unlockTractor = true;
        StaticVarriables.tractorSelected = 1;
        tractorSlectedTxt.text = "Tractor-1";

		// The check skips scenes with no active object named logo; otherwise the first one found
		// gets this instance's sprite.
		if (GameObject.Find ("logo")) {
			GameObject.Find ("logo").GetComponent<SpriteRenderer>().sprite = logo;
		}
    }

    void Update()
    {
        // Touches are ignored while StaticVarriables.isExitDialog is set, so no button reacts
        // under the exit dialog.
        if (Input.touchCount > 0 && !StaticVarriables.isExitDialog)
        {
            // Each instance walks all touches and hit-tests them against its own texture, so a
            // button reacts only to fingers over itself.
            foreach (Touch touch in Input.touches)
            {
                // A new touch over this button shrinks it to a pressed size: 0.09 by 0.05 for the
                // select button and 0.062 by 0.1 for the arrows. Their resting sizes are 0.1 by
                // 0.06 and 0.065 by 0.11.
                if (touch.phase == TouchPhase.Began)
                {
                    if (this.guiTexture.HitTest(touch.position))
                    {
                        if (this.guiTexture.name == selectButton.name)
                        {
                            selectButton.transform.localScale = new Vector3(0.09f, 0.05f, 1);
                        }
                        else
                        {
                            this.transform.localScale = new Vector3(0.062f, 0.1f, 1);
                        }
                    }
                }

                // While the finger stays down, the pressed size is reapplied every frame, so
                // sliding back onto the button shrinks it again.
                if (touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved)
                {
                    if (this.guiTexture.HitTest(touch.position))
                    {
                        if (this.guiTexture.name == selectButton.name)
                        {
                            selectButton.transform.localScale = new Vector3(0.09f, 0.05f, 1);
                        }
                        else
                        {
                            this.transform.localScale = new Vector3(0.062f, 0.1f, 1);
                        }
                    }
                    else
                    {
                        // The finger is off this button, so it returns to its resting size;
                        // SelectBtn's own instance gives it back its wider resting shape.
                        this.transform.localScale = new Vector3(0.065f, 0.11f, 1);
                        if (this.guiTexture.name == selectButton.name)
                            selectButton.transform.localScale = new Vector3(0.1f, 0.06f, 1);
                    }
                }

                // The action fires only when the finger lifts over the button; lifting elsewhere
                // runs nothing.
                if (touch.phase == TouchPhase.Ended)
                {
                    if (this.guiTexture.HitTest(touch.position))
                    {
                        this.transform.localScale = new Vector3(0.065f, 0.11f, 1);
                        // On touch the click sound plays only for the select button, whereas
                        // OnMouseDown plays it for every button.
                        if (this.guiTexture.name == selectButton.name)
                        {
                            StaticVarriables.sounds();
                        }
                        // Sets the select button back to 0.1 by 0.06 whichever button was
                        // released.
                        selectButton.transform.localScale = new Vector3(0.1f, 0.06f, 1);
                        // Passes the GameObject name, which PressedButton matches against the
                        // literal names NextBtn, PrevBtn and SelectBtn.
                        PressedButton(this.guiTexture.name);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Mouse clicks act on press rather than release, and only while
    /// StaticVarriables.useMouseKeyBoard is true. Here the select button is recognised by the
    /// literal name SelectBtn, not by comparison with selectButton.
    /// </summary>
    void OnMouseDown()
    {
        if (StaticVarriables.useMouseKeyBoard == true)
        {
            if (this.guiTexture.name == "SelectBtn")
            {
                this.transform.localScale = new Vector3(0.09f, 0.05f, 1);
            }
            else
            {
                this.transform.localScale = new Vector3(0.062f, 0.1f, 1);
            }
            StaticVarriables.sounds();
            PressedButton(this.guiTexture.name);
        }
    }
    /// <summary>
    /// Restores this button and the select button to their resting sizes; no action runs here
    /// because OnMouseDown already fired it.
    /// </summary>
    void OnMouseUp()
    {
        if (StaticVarriables.useMouseKeyBoard == true)
        {
            this.transform.localScale = new Vector3(0.065f, 0.11f, 1);
            selectButton.transform.localScale = new Vector3(0.1f, 0.06f, 1);
        }
    }

    /// <summary>
    /// Steps the shown tractor by finding which tractor image is in the scene. Tractor 1 can be the
    /// scene object TractorImage1 or a copy made by Instantiate, which adds a "(Clone)" suffix, so
    /// both names are checked for it. Thresholds read from the saved tscores key are 120 for
    /// tractor 2, 180 for 3, 250 for 4 and 350 for 5; a missing key reads as 0, which leaves
    /// tractors 2 to 5 locked.
    /// </summary>
    private void PressedButton(string btnName)
    {
        // Only the first matching branch runs, so one press moves exactly one step. Next has no
        // branch for tractor 5, so pressing it there does nothing.
        if (btnName == "NextBtn")
        {
            if (GameObject.Find("TractorImage1"))
            {
                if (PlayerPrefs.GetInt("tscores") >= 120)
                {
                    tractorLockTxt.text = string.Empty;
                    lockTexture.enabled = false;
                    unlockTractor = true;
                }
                else
                {
                    tractorLockTxt.text = "Total Scores: " + PlayerPrefs.GetInt("tscores") + "\nYou should have at least 120 scores to unlock";
                    lockTexture.enabled = true;
                    unlockTractor = false;
                }

                // The selection advances even when the tractor is locked, so tractorSelected can
                // name a tractor that cannot be started; only the unlockTractor check on SelectBtn
                // blocks it.
                StaticVarriables.tractorSelected = 2;
                tractorSlectedTxt.text = "Tractor-2";
                // The old image is found and destroyed by name, and the new prefab is loaded by
                // name from Resources. Its clone name is what the next press will look for.
                Destroy(GameObject.Find("TractorImage1"));
                Instantiate(Resources.Load("TractorImage2"));
            }
            else if (GameObject.Find("TractorImage1(Clone)"))
            {
                if (PlayerPrefs.GetInt("tscores") >= 120)
                {
                    tractorLockTxt.text = string.Empty;
                    lockTexture.enabled = false;
                    unlockTractor = true;
                }
                else
                {
                    tractorLockTxt.text = "Total Scores: " + PlayerPrefs.GetInt("tscores") + "\nYou should have at least 120 scores to unlock";
                    lockTexture.enabled = true;
                    unlockTractor = false;
                }

                StaticVarriables.tractorSelected = 2;
                tractorSlectedTxt.text = "Tractor-2";
                Destroy(GameObject.Find("TractorImage1(Clone)"));
                Instantiate(Resources.Load("TractorImage2"));
            }
            else if (GameObject.Find("TractorImage2(Clone)"))
            {
                if (PlayerPrefs.GetInt("tscores") >= 180)
                {
                    tractorLockTxt.text = string.Empty;
                    lockTexture.enabled = false;
                    unlockTractor = true;
                }
                else
                {
                    // With 150 saved, stepping from tractor 2 to 3 shows "Total Scores: 150" with
                    // the 180 requirement, turns on the lock texture and sets unlockTractor false.
                    tractorLockTxt.text = "Total Scores: " + PlayerPrefs.GetInt("tscores") + "\nYou should have at least 180 scores to unlock";
                    lockTexture.enabled = true;
                    unlockTractor = false;
                }

                StaticVarriables.tractorSelected = 3;
                tractorSlectedTxt.text = "Tractor-3";
                Destroy(GameObject.Find("TractorImage2(Clone)"));
                Instantiate(Resources.Load("TractorImage3"));
            }
            else if (GameObject.Find("TractorImage3(Clone)"))
            {
                if (PlayerPrefs.GetInt("tscores") >= 250)
                {
                    tractorLockTxt.text = string.Empty;
                    lockTexture.enabled = false;
                    unlockTractor = true;
                }
                else
                {
                    tractorLockTxt.text = "Total Scores: " + PlayerPrefs.GetInt("tscores") + "\nYou should have at least 250 scores to unlock";
                    lockTexture.enabled = true;
                    unlockTractor = false;
                }

                StaticVarriables.tractorSelected = 4;
                tractorSlectedTxt.text = "Tractor-4";
                Destroy(GameObject.Find("TractorImage3(Clone)"));
                Instantiate(Resources.Load("TractorImage4"));
            }
            else if (GameObject.Find("TractorImage4(Clone)"))
            {
                if (PlayerPrefs.GetInt("tscores") >= 350)
                {
                    tractorLockTxt.text = string.Empty;
                    lockTexture.enabled = false;
                    unlockTractor = true;
                }
                else
                {
                    tractorLockTxt.text = "Total Scores: " + PlayerPrefs.GetInt("tscores") + "\nYou should have at least 350 scores to unlock";
                    lockTexture.enabled = true;
                    unlockTractor = false;
                }

                StaticVarriables.tractorSelected = 5;
                tractorSlectedTxt.text = "Tractor-5";
                Destroy(GameObject.Find("TractorImage4(Clone)"));
                Instantiate(Resources.Load("TractorImage5"));
            }
            
        }
        else if (btnName == "PrevBtn")
        {
            // Prev mirrors Next, checking the threshold of the tractor being moved to; it has no
            // branch for tractor 1, so pressing it there does nothing.
            if (GameObject.Find("TractorImage5(Clone)"))
            {
                if (PlayerPrefs.GetInt("tscores") >= 250)
                {
                    tractorLockTxt.text = string.Empty;
                    lockTexture.enabled = false;
                    unlockTractor = true;
                }
                else
                {
                    tractorLockTxt.text = "Total Scores: " + PlayerPrefs.GetInt("tscores") + "\nYou should have at least 250 scores to unlock";
                    lockTexture.enabled = true;
                    unlockTractor = false;
                }

                StaticVarriables.tractorSelected = 4;
                tractorSlectedTxt.text = "Tractor-4";
                Destroy(GameObject.Find("TractorImage5(Clone)"));
                Instantiate(Resources.Load("TractorImage4"));
            }
            else if (GameObject.Find("TractorImage4(Clone)"))
            {
                if (PlayerPrefs.GetInt("tscores") >= 180)
                {
                    tractorLockTxt.text = string.Empty;
                    lockTexture.enabled = false;
                    unlockTractor = true;
                }
                else
                {
                    tractorLockTxt.text = "Total Scores: " + PlayerPrefs.GetInt("tscores") + "\nYou should have at least 180 scores to unlock";
                    lockTexture.enabled = true;
                    unlockTractor = false;
                }

                StaticVarriables.tractorSelected = 3;
                tractorSlectedTxt.text = "Tractor-3";
                Destroy(GameObject.Find("TractorImage4(Clone)"));
                Instantiate(Resources.Load("TractorImage3"));
            }
            else if (GameObject.Find("TractorImage3(Clone)"))
            {
                if (PlayerPrefs.GetInt("tscores") >= 120)
                {
                    tractorLockTxt.text = string.Empty;
                    lockTexture.enabled = false;
                    unlockTractor = true;
                }
                else
                {
                    tractorLockTxt.text = "Total Scores: " + PlayerPrefs.GetInt("tscores") + "\nYou should have at least 120 scores to unlock";
                    lockTexture.enabled = true;
                    unlockTractor = false;
                }

                StaticVarriables.tractorSelected = 2;
                tractorSlectedTxt.text = "Tractor-2";
                Destroy(GameObject.Find("TractorImage3(Clone)"));
                Instantiate(Resources.Load("TractorImage2"));
            }
            else if (GameObject.Find("TractorImage2(Clone)"))
            {
                // Tractor 1 has no score requirement, so stepping back to it always clears the
                // lock.
                tractorLockTxt.text = string.Empty;
                lockTexture.enabled = false;
                unlockTractor = true;
                StaticVarriables.tractorSelected = 1;
                tractorSlectedTxt.text = "Tractor-1";
                Destroy(GameObject.Find("TractorImage2(Clone)"));
                Instantiate(Resources.Load("TractorImage1"));
            }
        }
        else if (btnName == "SelectBtn")
        {
            // Reads the shared flag last written by Start or by an arrow press. A locked choice
            // does nothing here beyond the sound and scale changes already made.
            if (unlockTractor)
            {
                StaticVarriables.startSelectedLevel();
            }
        }
    }
}
