/*
 * Shows the saved total wins in this object's Text component, in Start and again on each
 * updateTotalWin call. In game mode 1 the m2_gameWin key is read; in every other mode the
 * m1_gameWin key is read.
 */
using UnityEngine;
using UnityEngine.UI;

public class stat_playwin : MonoBehaviour {

	private GameObject mainGame;

	public Text UItxtPlayWin;

	// Use this for initialization
	void Start () {
		mainGame = GameObject.FindGameObjectWithTag("mainGame");

		int totalWin;
		if (mainGame.GetComponent<main_game_play> ().getGameMode () == 1) {
			totalWin = PlayerPrefs.GetInt ("m2_gameWin");
		} else {
			totalWin = PlayerPrefs.GetInt ("m1_gameWin");
		}

		UItxtPlayWin = GetComponent<Text>();
		UItxtPlayWin.text = totalWin.ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Uses the mainGame found in Start, so this must not be called before Start has run; the mode
	/// is checked again on every call.
	/// </summary>
	public void updateTotalWin()
	{
		int totalWin;
		if (mainGame.GetComponent<main_game_play> ().getGameMode () == 1) {
			totalWin = PlayerPrefs.GetInt ("m2_gameWin");
		} else {
			totalWin = PlayerPrefs.GetInt ("m1_gameWin");
		}

		UItxtPlayWin = GetComponent<Text>();
		UItxtPlayWin.text = totalWin.ToString();
	}
}
