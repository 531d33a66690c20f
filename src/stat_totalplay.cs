/*
 * Shows the saved total play count in this object's Text component, in Start and again on each
 * updateTotalPlay call. In game mode 1 the m2_numberOfTotalPlay key is read; in every other mode
 * the m1_numberOfTotalPlay key is read.
 */
using UnityEngine;
using UnityEngine.UI;

public class stat_totalplay : MonoBehaviour {

	private GameObject mainGame;

	public Text UItxtTotalPlay;

	// Use this for initialization
	void Start () {
		mainGame = GameObject.FindGameObjectWithTag("mainGame");

		int totalPlay;

		if (mainGame.GetComponent<main_game_play> ().getGameMode () == 1) {
			totalPlay = PlayerPrefs.GetInt ("m2_numberOfTotalPlay");
		} else {
			totalPlay = PlayerPrefs.GetInt ("m1_numberOfTotalPlay");
		}

		UItxtTotalPlay = GetComponent<Text>();
		UItxtTotalPlay.text = totalPlay.ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Uses the mainGame found in Start, so this must not be called before Start has run; the mode
	/// is checked again on every call.
	/// </summary>
	public void updateTotalPlay()
	{
		int totalPlay;
		if (mainGame.GetComponent<main_game_play> ().getGameMode () == 1) {
			totalPlay = PlayerPrefs.GetInt ("m2_numberOfTotalPlay");
		} else {
			totalPlay = PlayerPrefs.GetInt ("m1_numberOfTotalPlay");
		}


		UItxtTotalPlay = GetComponent<Text>();
		UItxtTotalPlay.text = totalPlay.ToString();
	}
}
