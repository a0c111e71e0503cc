/*
 * The Escape key goes back one screen: from level selection to the main menu, or from tractor
 * selection to level selection. Each screen's image is destroyed by a name built from the stored
 * selection. On the main menu it opens the exit dialog, unless that dialog or the about page is
 * already showing.
 */
using UnityEngine;

public class MainMenuExit : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(GameObject.Find("LevelSelection(Clone)"))
			{
				Destroy(GameObject.Find("LevelSelection(Clone)"));
				Destroy(GameObject.Find("LevelImage"+StaticVarriables.levelSelected+"(Clone)"));
				Instantiate(Resources.Load("MainMenu"));
			}
			else if(GameObject.Find("TractorSelection(Clone)"))
			{
				Destroy(GameObject.Find("TractorSelection(Clone)"));
				Destroy(GameObject.Find("TractorImage"+StaticVarriables.tractorSelected+"(Clone)"));
				Instantiate(Resources.Load("LevelSelection"));
			}
			else if(GameObject.Find("MainMenu") || GameObject.Find("MainMenu(Clone)"))
			{
				if(!GameObject.Find("ExitDialog(Clone)") && !GameObject.Find("AboutPage(Clone)"))
				{
					Instantiate(Resources.Load("ExitDialog"));
				}
			}
		}
	}
}
