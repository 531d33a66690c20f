using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Game state of the four-digit modes: the secret number, the four slots, the turn and the score.
/// gameMode is set by the scene: 0 in classic, 1 in timer mode.
/// </summary>
public class main_game_play : MonoBehaviour {

	public int gameMode;
	// game_end hides the end panel in its Start, so it is set by the scene instead of found by tag.
	public GameObject EndPanel;
	private int targetNumber;
	private int targetDigit1;
	private int targetDigit2;
	private int targetDigit3;
	private int targetDigit4;
	private bool stateSlot1;
	private bool stateSlot2;
	private bool stateSlot3;
	private bool stateSlot4;
	private int valueSlot1;
	private int valueSlot2;
	private int valueSlot3;
	private int valueSlot4;
	private int turnNumber;
	private int score;
	private bool playResult;
	private GameObject timerObj;

	// Use this for initialization
	void Start () {
		// Four different digits; the first is never 0, so the number always has four digits.
		targetDigit1 = Random.Range (1, 10);
		do {
			targetDigit2 = Random.Range (0, 10);
		} while (targetDigit2 == targetDigit1);
		do {
			targetDigit3 = Random.Range (0, 10);
		} while (targetDigit3 == targetDigit1 || targetDigit3 == targetDigit2);
		do {
			targetDigit4 = Random.Range (0, 10);
		} while (targetDigit4 == targetDigit1 || targetDigit4 == targetDigit2 || targetDigit4 == targetDigit3);
		targetNumber = targetDigit1 * 1000 + targetDigit2 * 100 + targetDigit3 * 10 + targetDigit4;

		turnNumber = 0;
		timerObj = GameObject.FindGameObjectWithTag ("timerText");
		Debug.Log ("NEW GAME, MODE " + gameMode);
	}

	// Update is called once per frame
	void Update () {

	}

	public int getGameMode() {
		return gameMode;
	}

	public int getTargetNumber() {
		return targetNumber;
	}

	/// <summary>
	/// Digit 1 is the leftmost.
	/// </summary>
	public int getTargetNumberDigits(int digit) {
		if (digit == 1) {
			return targetDigit1;
		} else if (digit == 2) {
			return targetDigit2;
		} else if (digit == 3) {
			return targetDigit3;
		} else {
			return targetDigit4;
		}
	}

	public bool getStateSlot1() {
		return stateSlot1;
	}
	public bool getStateSlot2() {
		return stateSlot2;
	}
	public bool getStateSlot3() {
		return stateSlot3;
	}
	public bool getStateSlot4() {
		return stateSlot4;
	}
	public void setStateSlot1(bool state) {
		stateSlot1 = state;
	}
	public void setStateSlot2(bool state) {
		stateSlot2 = state;
	}
	public void setStateSlot3(bool state) {
		stateSlot3 = state;
	}
	public void setStateSlot4(bool state) {
		stateSlot4 = state;
	}

	public int getValueSlot(int slot) {
		if (slot == 1) {
			return valueSlot1;
		} else if (slot == 2) {
			return valueSlot2;
		} else if (slot == 3) {
			return valueSlot3;
		} else {
			return valueSlot4;
		}
	}

	public void setValueSlot(int slot, int value) {
		if (slot == 1) {
			valueSlot1 = value;
		} else if (slot == 2) {
			valueSlot2 = value;
		} else if (slot == 3) {
			valueSlot3 = value;
		} else if (slot == 4) {
			valueSlot4 = value;
		}
	}

	public void clearSlots() {
		stateSlot1 = false;
		stateSlot2 = false;
		stateSlot3 = false;
		stateSlot4 = false;
		valueSlot1 = 0;
		valueSlot2 = 0;
		valueSlot3 = 0;
		valueSlot4 = 0;
	}

	/// <summary>
	/// The four slots read left to right, slot 1 the thousands.
	/// </summary>
	public int getEstimationNumber() {
		return valueSlot1 * 1000 + valueSlot2 * 100 + valueSlot3 * 10 + valueSlot4;
	}

	/// <summary>
	/// Zero-based index of the turn being played.
	/// </summary>
	public int getTurnNumber() {
		return turnNumber;
	}

	/// <summary>
	/// Called once for each scored turn. A +4 wins and the twelfth turn (index 11) otherwise loses;
	/// either way the game ends. The turn index goes up by one last, so the history rows that are
	/// written after this call show the turn just played in row index + 1.
	/// </summary>
	public void calculateScore(int plus, int minus) {
		Debug.Log ("TURN " + turnNumber + " SCORED : +" + plus + " -" + minus);

		if (plus == 4) {
			playResult = true;
			endGame ();
		} else if (turnNumber == 11) {
			playResult = false;
			endGame ();
		}

		turnNumber++;
	}

	/// <summary>
	/// A win scores the mode's clock and a loss scores 0; the clock stops, so timer mode scores no
	/// more turns.
	/// </summary>
	private void endGame() {
		if (gameMode == 1) {
			score = playResult ? timerObj.GetComponent<timer_back> ().getScoreFromTime () : 0;
			timerObj.GetComponent<timer_back> ().enabled = false;
		} else {
			score = playResult ? timerObj.GetComponent<timer> ().getScoreFromTime () : 0;
			timerObj.GetComponent<timer> ().enabled = false;
		}
		Debug.Log ("GAME END, WIN : " + playResult + ", SCORE : " + score);

		EndPanel.GetComponent<game_end> ().openGameEnd ();
	}

	public int returnScore() {
		return score;
	}

	public bool getPlayResult() {
		return playResult;
	}

	/// <summary>
	/// Loads an interstitial the way admob_01 requests one, and shows it.
	/// </summary>
	public void showAd() {
		string adUnitId = "ca-app-pub-0000000000000000/0000000000";

		InterstitialAd interstitial = new InterstitialAd(adUnitId);
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
		interstitial.Show();
	}
}
