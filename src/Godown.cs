using UnityEngine;

public class Godown : MonoBehaviour {
	private bool collideOnce =true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// The flag makes the level finish only once, however often the tractor enters.
	/// </summary>
	void OnTriggerEnter2D(Collider2D obj){
		if(obj.gameObject.name =="tractor" && collideOnce){
				countItems();
				StaticVarriables.isGamespaused=true;
				Instantiate(Resources.Load("LevelCompleteDialog"));
				collideOnce=false;
		}
	}
	/// <summary>
	/// Adds 10 points for each of item1 to item10 still found, so 3 items give 30. The level best
	/// and the tscores total rise only when the old best is beaten and the score is at least 10;
	/// the total then gains the improvement, so it stays the sum of the level bests.
	/// </summary>
	void countItems(){
		int scores=0;
		for (int i=1;i<=10;i++){
			
			if(GameObject.Find("item"+i)){
				scores+=10;	
			}
		}
		// The run's score is saved even when no item is left, for the level complete dialog.
		PlayerPrefs.SetInt("scores",scores);
		int bestScore = PlayerPrefs.GetInt("scores"+StaticVarriables.levelSelected,0);
		if(scores>bestScore && scores>=10){
		PlayerPrefs.SetInt("scores"+StaticVarriables.levelSelected,scores);
			int totalScores =PlayerPrefs.GetInt("tscores",0);
				totalScores+=scores-bestScore;
			PlayerPrefs.SetInt("tscores",totalScores);
		}
		// Freezes gameplay behind the completion dialog.
		Time.timeScale=0;
	}
}
