/*
 * Hides its own history box sprite at start and, when asked, shows the one box whose tag matches
 * the current three-digit turn.
 */
using UnityEngine;

public class p3_history_box : MonoBehaviour {

	private GameObject historyBox;
	private GameObject mainGame;
	public int gameTurn;
	
	public string strTurn ;

	// Use this for initialization
	void Start () {
		GetComponent<Renderer> ().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Reads the zero-based turn from p3_main_game_play and pads it to two digits, so turn 3 shows
	/// the box tagged historybox03.
	/// </summary>
	public void setVisible() {
		mainGame = GameObject.FindWithTag("mainGame");
		gameTurn = mainGame.GetComponent<p3_main_game_play> ().getTurnNumber ();

		if (gameTurn < 10) {
			strTurn = "0" + gameTurn.ToString ();
		} else {
			strTurn = gameTurn.ToString ();
		}

		historyBox = GameObject.FindWithTag ("historybox"+ strTurn );

		Debug.Log ("DENEME");

		Debug.Log ("HISTORY BOX NOW VISIBLE");
		historyBox.GetComponent<Renderer> ().enabled = true;
	}
}
