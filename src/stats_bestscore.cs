/*
 * Shows the saved best score in this object's Text component, in Start and again on each
 * updateBestScore call. In game mode 1 the m2_bestScore key is read; in every other mode the
 * m1_bestScore key is read.
 */
using UnityEngine;
using UnityEngine.UI;

public class stats_bestscore : MonoBehaviour {

	private GameObject mainGame;

	public Text UItxtBestScore;

	// Use this for initialization
	void Start () {
		mainGame = GameObject.FindGameObjectWithTag("mainGame");

		int bestScore;
		if (mainGame.GetComponent<main_game_play> ().getGameMode () == 1) {
			bestScore = PlayerPrefs.GetInt ("m2_bestScore");
		} else {
			bestScore = PlayerPrefs.GetInt ("m1_bestScore");
		}

		UItxtBestScore = GetComponent<Text>();
		UItxtBestScore.text = bestScore.ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Uses the mainGame found in Start, so this must not be called before Start has run; a missing
	/// key shows 0.
	/// </summary>
	public void updateBestScore()
	{
		int bestScore;
		if (mainGame.GetComponent<main_game_play> ().getGameMode () == 1) {
			bestScore = PlayerPrefs.GetInt ("m2_bestScore");
		} else {
			bestScore = PlayerPrefs.GetInt ("m1_bestScore");
		}

		UItxtBestScore = GetComponent<Text>();
		UItxtBestScore.text = bestScore.ToString();
	}
}
