/*
 * Handles the submit button of the guessing game. On press it reads the target and the four-digit
 * guess from main_game_play, rejects a guess with empty slots or one that repeats an earlier
 * guess, and scores it as plus (right digit, right place) and minus (right digit, wrong place). It
 * then updates achievement progress through Unity's Social API, shows both counts as sprites,
 * passes them to calculateScore and writes a history line. In timer mode (game mode 1) it also
 * restarts the timer_back countdown. Guesses are remembered per turn in strHistory01 to
 * strHistory12, which the duplicate check reads on later presses.
 */
using UnityEngine;

public class submit_estimation : MonoBehaviour {
	
	/// <summary>
	/// Each press reloads target and estimation from main_game_play and resets plus and minus, so
	/// these fields hold only the last guess's values.
	/// </summary>
	private int target = 0;
	private int estimation = 0;
	private int plus = 0;
	private int minus = 0;
	/// <summary>
	/// digit_e and digit_t are the 1-based positions in the guess and in the target, and comparing
	/// them tells plus from minus.
	/// </summary>
	private int digit_e;
	private int digit_t;
	private string value_e;
	private string value_t;
	/// <summary>
	/// strHistory01 to strHistory12 hold the guess text of turns 0 to 11, and unused slots stay
	/// string.Empty.
	/// </summary>
	private string strHistory01 = string.Empty;
	private string strHistory02 = string.Empty;
	private string strHistory03 = string.Empty;
	private string strHistory04 = string.Empty;
	private string strHistory05 = string.Empty;
	private string strHistory06 = string.Empty;
	private string strHistory07 = string.Empty;
	private string strHistory08 = string.Empty;
	private string strHistory09 = string.Empty;
	private string strHistory10 = string.Empty;
	private string strHistory11 = string.Empty;
	private string strHistory12 = string.Empty;
	private GameObject mainGame;
	private GameObject resultPopupObject;
	private GameObject historyBox;
	private GameObject historyText;
	private GameObject plus_no;
	private GameObject minus_no;
	public GameObject errorWindow;
	public GameObject timerObject;
	public Sprite sp1;
	public Sprite sp2;
	/// <summary>
	/// srRes0 to srRes4 are the sprites for 0 to 4 matches, and both the plus display and the minus
	/// display use them.
	/// </summary>
	public Sprite srRes0;
	public Sprite srRes1;
	public Sprite srRes2;
	public Sprite srRes3;
	public Sprite srRes4;
	SpriteRenderer sr;
	SpriteRenderer sr_plus;
	SpriteRenderer sr_minus;
	/// <summary>
	/// The turn index comes from main_game_play. It is read only after the slot check passes and
	/// picks the history slot.
	/// </summary>
	private int turn=0;
	
	// Use this for initialization
	void Start () {
		
		// Start caches objects by tag. If a tag has no object, the GetComponent calls on it below
		// throw NullReferenceException.
		mainGame = GameObject.FindWithTag ("mainGame");
		resultPopupObject = GameObject.FindWithTag ("result_popup");
		plus_no = GameObject.FindWithTag ("result_plus");
		minus_no = GameObject.FindWithTag ("result_minus");
		// This overwrites any Inspector value of timerObject with the object tagged timerText.
		timerObject = GameObject.FindGameObjectWithTag ("timerText");

		
		sr = this.gameObject.GetComponent<SpriteRenderer>();
		sr_plus = plus_no.gameObject.GetComponent<SpriteRenderer>();
		sr_minus = minus_no.gameObject.GetComponent<SpriteRenderer>();
		
	}
	
	/// <summary>
	/// Restores sp1 on release, because OnMouseDown shows sp2 while the button is held.
	/// </summary>
	void OnMouseUp() {
		
		sr.sprite = sp1;
	}
	
	void OnMouseDown() {
		
		sr.sprite = sp2;
		
		Debug.Log ("BUTTON CLICKED !!!");
		
		plus = 0;
		minus = 0;

		target = mainGame.GetComponent<main_game_play>().getTargetNumber(); 
		estimation = mainGame.GetComponent<main_game_play>().getEstimationNumber(); 

		//	EMPTY BOX ESTIMATION CHECK
		bool slot1 = mainGame.GetComponent<main_game_play>().getStateSlot1(); 
		bool slot2 = mainGame.GetComponent<main_game_play>().getStateSlot2(); 
		bool slot3 = mainGame.GetComponent<main_game_play>().getStateSlot3(); 
		bool slot4 = mainGame.GetComponent<main_game_play>().getStateSlot4(); 
		Debug.Log ("STATES for 1: " + slot1 + ", 2 : " + slot2 + ", 3 : " + slot3 + ", 4 : " + slot4);
		// All four slots must be filled. Otherwise error text 2 is shown and the press returns
		// before the turn, score or history change.
		if (slot1 == false || slot2 == false || slot3 == false || slot4 == false) {
			
			Debug.Log ("There are EMPTY BOX/BOXES!!!!");
			
			errorWindow.SetActive(true);
			errorWindow.GetComponent<errorHandling>().setErrorText(2);
			
			return;
		}
		
		turn = mainGame.GetComponent<main_game_play>().getTurnNumber();
		Debug.Log ("Turn For Estimation Check : " + turn);
		
		Debug.Log ("ESTIMATION before DUPLICATION CHECK : " + estimation); 

		//	ESTMATION DUPLICATION
		if (estimation.ToString() == strHistory01 || estimation.ToString() == strHistory02
		    || estimation.ToString() == strHistory03 || estimation.ToString() == strHistory04
		    || estimation.ToString() == strHistory05 || estimation.ToString() == strHistory06
		    || estimation.ToString() == strHistory07 || estimation.ToString() == strHistory08
		    || estimation.ToString() == strHistory09 || estimation.ToString() == strHistory10
		    || estimation.ToString() == strHistory11)
		{
			
			// A guess that matches stored earlier guess text is rejected without scoring. Only
			// modes other than timer mode show error text 1.
			Debug.Log ("ALREADY ESTIMATED NUMBER !!!!");

			//	No error window in timer mode
			if (mainGame.GetComponent<main_game_play>().getGameMode() != 1) {
				errorWindow.SetActive(true);
				errorWindow.GetComponent<errorHandling>().setErrorText(1);
			}
			
			return;
		}
		
		
		Debug.Log ("TARGET NUMBER >> " + target + " AND ESTMATION NUMBER >> " + estimation);
		// Compares every guess digit with every target digit: an equal value at the same position
		// adds to plus, and at another position adds to minus. Example: target 1234 and guess 1325
		// give +1 (the 1) and -2 (the 3 and the 2). Both numbers must render as at least four
		// characters, or Substring throws ArgumentOutOfRangeException. Repeated digits can push
		// the total past 4.
		for (int i = 0; i < 4; i++) {
			
			value_e = estimation.ToString().Substring(i, 1);
			
			digit_e = i+1;
			
			
			for (int j = 0; j < 4; j++) {
				
				value_t = target.ToString().Substring(j, 1);
				
				digit_t = j+1;
				
				if (value_e == value_t) {
					if (digit_e == digit_t) {
						plus++;
					} else {
						minus++;
					}
					
				}
				
			}
		}

		//--------------------------------------------------------------
		//UPDATE ACHIEVEMENT PROGRESS - WISH LUCK & ZERO ZERO - GPGS
		//ONLY CHECK TO UPDATE THE PROGRESS
		if (Social.localUser.authenticated) {
						// Only while signed in: a +0 -0 result reports catch 0 0. The flag is set
						// only in the success callback, so a failed report is tried again on a
						// later +0 -0 guess.
						if (PlayerPrefs.GetInt ("p_m1_ach_zerozero") != 1 && plus == 0 && minus == 0) {

								Social.ReportProgress (plus4_scoreboard1.achievement_catch_0_0, 100.0f, (bool success) => {

										if (success) {

												PlayerPrefs.SetInt ("p_m1_ach_zerozero", 1);

										}
								});

						}

						// Wish luck counts consecutive +0 -1 results, and any other result resets
						// the count to 0. The report fires when the count is exactly 3. On success
						// the count becomes 4, so the next +0 -1 gives 5 and no second report.
						if (plus == 0 && minus == 1) {

								int wishluck_progress = PlayerPrefs.GetInt ("p_m1_ach_wishluck") + 1;
								Debug.Log ("WISHLUCK : " + wishluck_progress);
								PlayerPrefs.SetInt ("p_m1_ach_wishluck", wishluck_progress);
								if (PlayerPrefs.GetInt ("p_m1_ach_wishluck") == 3) {
										Social.ReportProgress (plus4_scoreboard1.achievement_wish_luck, 100.0f, (bool success) => {
												if (success) {
														PlayerPrefs.SetInt ("p_m1_ach_wishluck", 4);
						
												}
										});
								}
				
						} else {
								PlayerPrefs.SetInt ("p_m1_ach_wishluck", 0);
						}
				}
		//---------------------------------------------------------------------------

		if (plus == 0) {
			sr_plus.sprite = srRes0;
		} else if (plus == 1) {
			sr_plus.sprite = srRes1;
		} else if (plus == 2) {
			sr_plus.sprite = srRes2;
		} else if (plus == 3) {
			sr_plus.sprite = srRes3;
		} else if (plus == 4) {
			sr_plus.sprite = srRes4;
		}

		// A count outside 0 to 4 matches no branch in either chain, so the previous sprite stays.
		if (minus == 0) {
			sr_minus.sprite = srRes0;
		} else if (minus == 1) {
			sr_minus.sprite = srRes1;
		} else if (minus == 2) {
			sr_minus.sprite = srRes2;
		} else if (minus == 3) {
			sr_minus.sprite = srRes3;
		} else if (minus == 4) {
			sr_minus.sprite = srRes4;
		}


		Debug.Log ("RESULT = +" + plus + " -" + minus );

		// main_game_play receives both counts for scoring. The history line below then reads, for
		// example, "1325: +1 -2".
		mainGame.GetComponent<main_game_play>().calculateScore(plus,minus); 
		
		
		
		// The history objects are looked up by tag on every press, so objects tagged historybox01
		// and historytext01 must exist whenever a guess is scored.
		historyBox = GameObject.FindWithTag("historybox01");
		historyBox.GetComponent<history_box>().setVisible();
		
		historyText = GameObject.FindWithTag ("historytext01");
		string str = estimation.ToString() + ": +" + plus.ToString() + " -" + minus.ToString();
		
		historyText.GetComponent<history_text>().setVisible(str);

		//--------------------------------
		//	TO RESET TIMER
		//--------------------------------
		if (mainGame.GetComponent<main_game_play>().getGameMode() == 1) {
			
			// A valid guess in timer mode puts the countdown back to 14 seconds, so a timeout
			// fires only when no guess is made in time.
			timerObject.GetComponent<timer_back>().resetTimerModeTime();
						
		}
		
		
		// Saves the guess text under the current turn for later duplicate checks. Turn values
		// outside 0 to 11 save nothing.
		switch (turn) {
			
		case 0:
			strHistory01 = estimation.ToString();
			break;
		case 1:
			strHistory02 = estimation.ToString();
			break;
		case 2:
			strHistory03 = estimation.ToString();
			break;
		case 3:
			strHistory04 = estimation.ToString();
			break;
		case 4:
			strHistory05 = estimation.ToString();
			break;
		case 5:
			strHistory06 = estimation.ToString();
			break;
		case 6:
			strHistory07 = estimation.ToString();
			break;
		case 7:
			strHistory08 = estimation.ToString();
			break;
		case 8:
			strHistory09 = estimation.ToString();
			break;
		case 9:
			strHistory10 = estimation.ToString();
			break;
		case 10:
			strHistory11 = estimation.ToString();
			break;
		case 11:
			strHistory12 = estimation.ToString();
			break;
		}
		
	}
	
}
