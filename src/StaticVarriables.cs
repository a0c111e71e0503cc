using UnityEngine;
using System.Collections;

/// <summary>
/// Holds game-wide state as static fields so dialogs, levels and the tractor can read it without
/// references; static methods are wired to button OnClick events.
/// </summary>
public class StaticVarriables : MonoBehaviour {

   // pauseOnce --pauseOnce helps in changing the state of music from pause to unpause and vice versa
	public static bool pauseOnce = true;

	/// <summary>
	/// Inspector toggle copied every frame into the static useMouseKeyBoard, so changing it at
	/// runtime switches input mode on the next Update.
	/// </summary>
	public bool Mouse_And_Keyboard;

	//psoundOnOff   --psoundOnOff represents the state of Songs whereas tSoundOnOff represents the state of Tractors engine sound
	public static bool useMouseKeyBoard, isGamespaused, tSoundOnOff, psoundOnOff = true,isExitDialog,aboutPage;

	public static int levelSelected, tractorSelected;

	/// <summary>
	/// Set in Start from this object's AudioSource; sounds() throws if called before any
	/// StaticVarriables instance has started.
	/// </summary>
	public static AudioSource clickSound;
	// Use this for initialization
	void Start () {
		clickSound = gameObject.GetComponent<AudioSource> ();
    }
	
	// Update is called once per frame
	void Update () {
	
		// tSoundOnOff simply mirrors the pause flag each frame, so the values set in
		// pausGameButton, playGame and MainMenu last at most one frame.
		if(isGamespaused==true)
			tSoundOnOff=true;
		else
			tSoundOnOff=false;
		
		//if condition is used to detect whether the user wants to use keyboard keys or user wants to play the game with UI controlls
		if(Mouse_And_Keyboard==true)
		useMouseKeyBoard=true;
		else
		useMouseKeyBoard=false;

        //if function is triggered when the "powerLost" boolean value is changed to true in LevelComponents script
        //delayBeforePause() function is used to show level failed dialog after few seconds
		if (LevelComponents.powerLost==true) {
		  
			// powerLost is cleared in the same frame the coroutine starts, so the failed dialog is
			// created only once per loss.
			isGamespaused=true;
			StartCoroutine(delayBeforePause());			
            LevelComponents.powerLost=false;
		}
	
	}

    //delayBeforePause() function instantiates the level failed dialog after few seconds and pause's the game
    IEnumerator delayBeforePause()
    {
        // WaitForSeconds uses scaled time, so the 2 second delay runs before timeScale is set to
        // 0; pausing earlier would stall the wait.
        yield return new WaitForSeconds(2f);
        // Instantiated copies get the "(Clone)" suffix, which is the name the other methods search
        // for when destroying dialogs.
        Instantiate(Resources.Load("LevelFailedDialog"));
        Time.timeScale = 0;
    }

    //pausGameButton() function is called from OnClick of the PauseButton, it instantiates the GamePauseDialog, and pause's the game
    public static void pausGameButton()
    {
        if (psoundOnOff == true)
            tSoundOnOff = true;

        isGamespaused = true;
        // timeScale 0 stops physics and scaled-time coroutines, but Update still runs, so the UI
        // stays responsive.
        Time.timeScale = 0;

        Instantiate(Resources.Load("GamePauseDialog"));
    }

    //playGame() function is called from OnClick of Play button, it destryoys the GamePauseDialog then it continues the game
    public static void playGame()
    {
        if (psoundOnOff == true)
            tSoundOnOff = false;

        isGamespaused = false;
        Time.timeScale = 1;

        // Find returns only the first match; a second pause dialog created by repeated clicks
        // would remain.
        Destroy(GameObject.Find("GamePauseDialog(Clone)"));
    }

    //MainMenu() function is called from OnClick of Home Button, it closes the game, Instantiates MainMenuCamera, which contains MainMenu, Destory all live GameObjects
    public static void MainMenu()
    {
        // Time must be restored before returning to the menu, or the menu and any later level
        // would start frozen.
        isGamespaused = false;
        Time.timeScale = 1;

        if (psoundOnOff == true)
            tSoundOnOff = false;

        if (GameObject.Find("LevelCompleteDialog(Clone)"))
            Destroy(GameObject.Find("LevelCompleteDialog(Clone)"));
        if (GameObject.Find("LevelFailedDialog(Clone)"))
            Destroy(GameObject.Find("LevelFailedDialog(Clone)"));
        if (GameObject.Find("GamePauseDialog(Clone)"))
            Destroy(GameObject.Find("GamePauseDialog(Clone)"));

        // Names are built from levelSelected, so it must still hold the current level when this
        // runs; e.g. level 3 removes "Level3_T1(Clone)".
        if (GameObject.Find("Level" + levelSelected + "_T1(Clone)"))
            Destroy(GameObject.Find("Level" + levelSelected + "_T1(Clone)"));


        if (GameObject.Find("Level" + levelSelected + "_Varriables(Clone)"))
            Destroy(GameObject.Find("Level" + levelSelected + "_Varriables(Clone)"));

        if (GameObject.Find("LevelComponents(Clone)"))
            Destroy(GameObject.Find("LevelComponents(Clone)"));

        if (GameObject.Find("TractorBlast(Clone)"))
            Destroy(GameObject.Find("TractorBlast(Clone)"));

        if (GameObject.Find("DamageTractor(Clone)"))
            Destroy(GameObject.Find("DamageTractor(Clone)"));

        if (GameObject.Find("StopReversing(Clone)"))
            Destroy(GameObject.Find("StopReversing(Clone)"));

        // MainMenuCamera is created as a clone, which is why startSelectedLevel checks both the
        // plain and "(Clone)" names.
        Instantiate(Resources.Load("MainMenuCamera"));
        Instantiate(Resources.Load("MainMenu"));
    }

    //retryLevel() function is called from OnClick of retry button,it destroys all live game Objects, Replays the level
    public static void retryLevel()
    {
        // Retry works for levels up to 5; higher values do nothing.
        if (levelSelected <= 5)
        {
            isGamespaused = false;

            if (Time.timeScale == 0)
                Time.timeScale = 1;

            if (GameObject.Find("LevelCompleteDialog(Clone)"))
                Destroy(GameObject.Find("LevelCompleteDialog(Clone)"));
            if (GameObject.Find("LevelFailedDialog(Clone)"))
                Destroy(GameObject.Find("LevelFailedDialog(Clone)"));

            if (GameObject.Find("Level" + levelSelected + "_T1(Clone)"))
                Destroy(GameObject.Find("Level" + levelSelected + "_T1(Clone)"));


            if (GameObject.Find("Level" + levelSelected + "_Varriables(Clone)"))
                Destroy(GameObject.Find("Level" + levelSelected + "_Varriables(Clone)"));

            if (GameObject.Find("LevelComponents(Clone)"))
                Destroy(GameObject.Find("LevelComponents(Clone)"));

            if (GameObject.Find("TractorBlast(Clone)"))
                Destroy(GameObject.Find("TractorBlast(Clone)"));

            if (GameObject.Find("DamageTractor(Clone)"))
                Destroy(GameObject.Find("DamageTractor(Clone)"));

            if (GameObject.Find("StopReversing(Clone)"))
                Destroy(GameObject.Find("StopReversing(Clone)"));


            // Recreation order is terrain prefab, level variables, then LevelComponents, the same
            // as in startSelectedLevel and nextLevel.
            Instantiate(Resources.Load("Level" + levelSelected + "_T1"));
            Instantiate(Resources.Load("Level" + levelSelected + "_Varriables"));
            Instantiate(Resources.Load("LevelComponents"));
        }
    }

    // exitGame() function quits the game when user confirms exit else closes the dialog
    public static void exitGame(string btnName)
    {
        // Anything other than "YesBtn" closes the exit dialog and clears isExitDialog.
        if (btnName == "YesBtn")
            Application.Quit();
        else
        {
            isExitDialog = false;
            Destroy(GameObject.Find("ExitDialog(Clone)"));
        }
    }

    //startSelectedLevel() function is called from onclick of Level button
    //it destroys all live game Objects,MainMenuCamera and instantiates the level user wants to play
    public static void startSelectedLevel()
    {
        // The selection screen and the preview image for tractorSelected are removed before the
        // level prefabs are created.
        Destroy(GameObject.Find("TractorSelection(Clone)"));
        Destroy(GameObject.Find("TractorImage"+tractorSelected+"(Clone)"));

        //if condition is used checks if MainMenumCamera exists in the game hierarchy, if it is true it destorys MainMenuCamera
        if (GameObject.Find("MainMenuCamera"))
            Destroy(GameObject.Find("MainMenuCamera"));
        //if condition is used checks if MainMenumCamera(Clone) exists in the game hierarchy, if it is true it destorys MainMenuCamera(Clone)
        if (GameObject.Find("MainMenuCamera(Clone)"))
            Destroy(GameObject.Find("MainMenuCamera(Clone)"));

        Instantiate(Resources.Load("Level" + levelSelected + "_T1"));
        Instantiate(Resources.Load("Level" + levelSelected + "_Varriables"));
        Instantiate(Resources.Load("LevelComponents"));
    }

    //nextLevel() function is called from onclick of Next level Button, it destroys all live game Objects, initiates the next level
    public static void nextLevel()
    {
        // Below 5 only, so the highest level built is 5; from level 5 the call does nothing.
        if (levelSelected < 5)
        {

            isGamespaused = false;

            if (Time.timeScale == 0)
                Time.timeScale = 1;

            if (GameObject.Find("LevelCompleteDialog(Clone)"))
                Destroy(GameObject.Find("LevelCompleteDialog(Clone)"));
            if (GameObject.Find("LevelFailedDialog(Clone)"))
                Destroy(GameObject.Find("LevelFailedDialog(Clone)"));

            if (GameObject.Find("Level" + levelSelected + "_T1(Clone)"))
                Destroy(GameObject.Find("Level" + levelSelected + "_T1(Clone)"));


            if (GameObject.Find("Level" + levelSelected + "_Varriables(Clone)"))
                Destroy(GameObject.Find("Level" + levelSelected + "_Varriables(Clone)"));

            if (GameObject.Find("LevelComponents(Clone)"))
                Destroy(GameObject.Find("LevelComponents(Clone)"));

            if (GameObject.Find("TractorBlast(Clone)"))
                Destroy(GameObject.Find("TractorBlast(Clone)"));

            if (GameObject.Find("DamageTractor(Clone)"))
                Destroy(GameObject.Find("DamageTractor(Clone)"));

            if (GameObject.Find("StopReversing(Clone)"))
                Destroy(GameObject.Find("StopReversing(Clone)"));

            // Must come after the destroys, which look up clones by the old level number, and
            // before loading the new prefabs.
            levelSelected++;

            // Saves the reached level under the "Level" key.
            PlayerPrefs.SetInt("Level", levelSelected);

            Instantiate(Resources.Load("Level" + levelSelected + "_T1"));
            Instantiate(Resources.Load("Level" + levelSelected + "_Varriables"));
            Instantiate(Resources.Load("LevelComponents"));
        }

    }

	//sounds()function is called from OnClick of buttons to play Sounds
	public static void sounds()
	{
		if(psoundOnOff==true)
			clickSound.Play ();
	}
}
