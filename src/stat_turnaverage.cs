/*
 * Shows the saved turn average with two decimals, in Start and again on each updateTurnAverage
 * call. In game mode 1 the m2_turnAverage key is read; in every other mode the m1_turnAverage key
 * is read.
 */
using UnityEngine;
using UnityEngine.UI;

public class stat_turnaverage : MonoBehaviour {

	private GameObject mainGame;

	public Text UItxtTurnAverage;

	// Use this for initialization
	void Start () {
		mainGame = GameObject.FindGameObjectWithTag("mainGame");

		float turnAverage;
		if (mainGame.GetComponent<main_game_play> ().getGameMode () == 1) {
			turnAverage = PlayerPrefs.GetFloat("m2_turnAverage");
		} else {
			turnAverage = PlayerPrefs.GetFloat("m1_turnAverage");
		}

		UItxtTurnAverage = GetComponent<Text>();
		UItxtTurnAverage.text = turnAverage.ToString("0.00");
	}
	
	/// <summary>
	/// Uses the mainGame found in Start, so this must not be called before Start has run; a missing
	/// key shows 0.00.
	/// </summary>
	public void updateTurnAverage()
	{
		float turnAverage;
		if (mainGame.GetComponent<main_game_play> ().getGameMode () == 1) {
			turnAverage = PlayerPrefs.GetFloat ("m2_turnAverage");
		} else {
			turnAverage = PlayerPrefs.GetFloat ("m1_turnAverage");
		}

		UItxtTurnAverage = GetComponent<Text>();
		UItxtTurnAverage.text = turnAverage.ToString("0.00");
	}
}
