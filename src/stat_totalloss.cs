/*
 * Shows the saved total losses in this object's Text component, in Start and again on each
 * updateTotalLoss call. In game mode 1 the m2_gameLoss key is read; in every other mode the
 * m1_gameLoss key is read.
 */
using UnityEngine;
using UnityEngine.UI;

public class stat_totalloss : MonoBehaviour {

	private GameObject mainGame;

	public Text UItxtPlayLoss;

	// Use this for initialization
	void Start () {
		mainGame = GameObject.FindGameObjectWithTag("mainGame");

		int totalLoss;
		if (mainGame.GetComponent<main_game_play> ().getGameMode () == 1) {
			totalLoss = PlayerPrefs.GetInt ("m2_gameLoss");
		} else {
			totalLoss = PlayerPrefs.GetInt ("m1_gameLoss");
		}

		UItxtPlayLoss = GetComponent<Text>();
		UItxtPlayLoss.text = totalLoss.ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Uses the mainGame found in Start, so this must not be called before Start has run; the mode
	/// is checked again on every call.
	/// </summary>
	public void updateTotalLoss()
	{
		int totalLoss;
		if (mainGame.GetComponent<main_game_play> ().getGameMode () == 1) {
			totalLoss = PlayerPrefs.GetInt ("m2_gameLoss");
		} else {
			totalLoss = PlayerPrefs.GetInt ("m1_gameLoss");
		}

		UItxtPlayLoss = GetComponent<Text>();
		UItxtPlayLoss.text = totalLoss.ToString();
	}
}
