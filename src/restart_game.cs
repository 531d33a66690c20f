/*
 * Restart button: on release it reloads the level for the current game mode, sometimes showing an
 * ad first.
 */
using UnityEngine;

public class restart_game : MonoBehaviour {
	private GameObject mainGame;

	// Use this for initialization
	void Start () {
		mainGame = GameObject.FindGameObjectWithTag("mainGame");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseUp() {
		
		if (mainGame.GetComponent<main_game_play>().getGameMode()==1)
		{
			// An ad is shown when the stored play count is a multiple of three, e.g. 3 or 6, and
			// also at 0.
			if (PlayerPrefs.GetInt("m2_numberOfTotalPlay",0)%3 == 0 ) {
				mainGame.GetComponent<main_game_play>().showAd();
			}
			Application.LoadLevel("game_play_2");
		}
		else
		{
			if (PlayerPrefs.GetInt("m1_numberOfTotalPlay",0)%3 == 0 ) {
				mainGame.GetComponent<main_game_play>().showAd();
			}
			Application.LoadLevel("game_play");
		}

	}
}
