using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Game state of the three-digit mode: the secret number, the three slots, the turn and the score.
/// gameMode is set by the scene and is not 1, so a repeated guess shows its error.
/// </summary>
public class p3_main_game_play : MonoBehaviour {

	public int gameMode;
	// p3_game_end hides the end panel in its Start, so it is set by the scene instead of found by tag.
	public GameObject EndPanel;
	private int targetNumber;
	private int targetDigit1, targetDigit2, targetDigit3;
	private bool stateSlot1, stateSlot2, stateSlot3;
	private int valueSlot1, valueSlot2, valueSlot3;
	private int turnNumber;
	private int score;
	private bool playResult;
	private GameObject timerObj;

	// Use this for initialization
	void Start () {
		// Three different digits; the first is never 0, so the number always has three digits.
		targetDigit1 = Random.Range (1, 10);
		do {
			targetDigit2 = Random.Range (0, 10);
		} while (targetDigit2 == targetDigit1);
		do {
			targetDigit3 = Random.Range (0, 10);
		} while (targetDigit3 == targetDigit1 || targetDigit3 == targetDigit2);
		targetNumber = targetDigit1 * 100 + targetDigit2 * 10 + targetDigit3;

		turnNumber = 0;
		timerObj = GameObject.FindGameObjectWithTag ("timerText");
		Debug.Log ("NEW GAME, 3 DIGITS");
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
		} else {
			return targetDigit3;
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
	public void setStateSlot1(bool state) {
		stateSlot1 = state;
	}
	public void setStateSlot2(bool state) {
		stateSlot2 = state;
	}
	public void setStateSlot3(bool state) {
		stateSlot3 = state;
	}

	public int getValueSlot(int slot) {
		if (slot == 1) {
			return valueSlot1;
		} else if (slot == 2) {
			return valueSlot2;
		} else {
			return valueSlot3;
		}
	}

	public void setValueSlot(int slot, int value) {
		if (slot == 1) {
			valueSlot1 = value;
		} else if (slot == 2) {
			valueSlot2 = value;
		} else if (slot == 3) {
			valueSlot3 = value;
		}
	}

	public void clearSlots() {
		stateSlot1 = false;
		stateSlot2 = false;
		stateSlot3 = false;
		valueSlot1 = 0;
		valueSlot2 = 0;
		valueSlot3 = 0;
	}

	/// <summary>
	/// The three slots read left to right, slot 1 the hundreds.
	/// </summary>
	public int getEstimationNumber() {
		return valueSlot1 * 100 + valueSlot2 * 10 + valueSlot3;
	}

	/// <summary>
	/// Zero-based index of the turn being played.
	/// </summary>
	public int getTurnNumber() {
		return turnNumber;
	}

	/// <summary>
	/// Called once for each scored turn. A +3 wins and the twelfth turn (index 11) otherwise loses;
	/// either way the game ends. The turn index goes up by one last.
	/// </summary>
	public void calculateScore(int plus, int minus) {
		Debug.Log ("TURN " + turnNumber + " SCORED : +" + plus + " -" + minus);

		if (plus == 3) {
			playResult = true;
			endGame ();
		} else if (turnNumber == 11) {
			playResult = false;
			endGame ();
		}

		turnNumber++;
	}

	/// <summary>
	/// A win scores the clock and a loss scores 0; the clock stops.
	/// </summary>
	private void endGame() {
		score = playResult ? timerObj.GetComponent<timer> ().getScoreFromTime () : 0;
		timerObj.GetComponent<timer> ().enabled = false;
		Debug.Log ("GAME END, WIN : " + playResult + ", SCORE : " + score);

		EndPanel.GetComponent<p3_game_end> ().openGameEnd ();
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
