using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Writes a guess and its result into the history row of the current turn; every row starts
/// hidden.
/// </summary>
public class history_text : MonoBehaviour {

	private GameObject historyText;
	private GameObject mainGame;
	public int gameTurn;

	public string strTurn;

	// Use this for initialization
	void Start () {
		GetComponent<Text> ().enabled = false;
	}

	// Update is called once per frame
	void Update () {

	}

	public void setVisible(string str) {
		mainGame = GameObject.FindWithTag("mainGame");
		gameTurn = mainGame.GetComponent<main_game_play> ().getTurnNumber ();

		// Pads to two digits, as history_box does, so turn 3 writes to "historytext03".
		if (gameTurn < 10) {
			strTurn = "0" + gameTurn.ToString ();
		} else {
			strTurn = gameTurn.ToString ();
		}

		historyText = GameObject.FindWithTag ("historytext" + strTurn);

		Debug.Log ("HISTORY TEXT NOW VISIBLE : " + str);
		historyText.GetComponent<Text> ().text = str;
		historyText.GetComponent<Text> ().enabled = true;
	}
}
