/*
 * Shows the saved expertise value in this object's Text component, in Start and again on each
 * updateExpertise call. In game mode 1 the m2_expertise key is read; in every other mode the
 * m1_expertise key is read.
 */
using UnityEngine;
using UnityEngine.UI;

public class stats_expertise : MonoBehaviour {

	private GameObject mainGame;

	public Text UItxtExpertise;
	
	// Use this for initialization
	void Start () {
		mainGame = GameObject.FindGameObjectWithTag("mainGame");

		int gameExpertise;
		if (mainGame.GetComponent<main_game_play> ().getGameMode () == 1) {
			// The value is stored as a float, and the int cast drops the fraction, so 64.7 shows
			// as 64.
			gameExpertise = (int)PlayerPrefs.GetFloat("m2_expertise");
		} else {
			gameExpertise = (int)PlayerPrefs.GetFloat("m1_expertise");
		}

		UItxtExpertise = GetComponent<Text>();
		UItxtExpertise.text = gameExpertise.ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Uses the mainGame found in Start, so this must not be called before Start has run; the mode
	/// is checked again on every call.
	/// </summary>
	public void updateExpertise()
	{
		int gameExpertise;
		if (mainGame.GetComponent<main_game_play> ().getGameMode () == 1) {
			gameExpertise = (int)PlayerPrefs.GetFloat ("m2_expertise");
		} else {
			gameExpertise = (int)PlayerPrefs.GetFloat ("m1_expertise");
		}

		UItxtExpertise = GetComponent<Text>();
		UItxtExpertise.text = gameExpertise.ToString();
	}
}
