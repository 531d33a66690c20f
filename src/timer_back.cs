/*
 * Runs the 14-second countdown for each turn in timer mode and submits the turn itself when time
 * runs out. Update lowers timeLeft every frame and shows its whole seconds. Once timeLeft drops
 * below 1, Update calls submitTurn and restarts the count at 14. submit_estimation calls
 * resetTimerModeTime after a valid guess, and timer_bg reads getTimerValue to choose its sprite.
 * minutes2 and seconds2 track the time since the level loaded, which getScoreFromTime and
 * getTimerTime report. submitTurn scores the guess the way the submit button does, but it turns an
 * incomplete guess into a miss instead of rejecting it.
 */
using UnityEngine;
using UnityEngine.UI;

//	Class - timer_back
public class timer_back : MonoBehaviour {
	
	/// <summary>
	/// minutes and seconds split the countdown. minutes2 and seconds2 hold the whole minutes and
	/// leftover seconds since level load: for example, 125 s gives 2 and 5.
	/// </summary>
	public Text UItxtTimer;
	public float seconds;
	public float minutes;
	public float seconds2;
	public float minutes2;
	
	/// <summary>
	/// Seconds left in the current turn. The turn starts at 14, and resetTimerModeTime sets it back
	/// to 14.
	/// </summary>
	private float timeLeft;
	private GameObject mainGame;
	private int digit_e;
	private int digit_t;
	private string value_e;
	private string value_t;
	private int plus = 0;
	private int minus = 0;
	private int turn;
	private GameObject historyBox;
	private GameObject historyText;
	private GameObject plus_no;
	private GameObject minus_no;

	//	To check time is up or not
	private bool timeEnd;

	public Sprite sp1;
	public Sprite sp2;
	
	public Sprite srRes0;
	public Sprite srRes1;
	public Sprite srRes2;
	public Sprite srRes3;
	public Sprite srRes4;
	
	SpriteRenderer sr;
	SpriteRenderer sr_plus;
	SpriteRenderer sr_minus;
	
	/// <summary>
	/// submitTurn writes the guess text of each turn here, and a missed turn stores 9999.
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
	
	void Start () {
				
		UItxtTimer = GetComponent<Text> ();
			
		// Start begins the first turn at 14 seconds and caches the result sprite renderers by tag.
		// A missing tagged object makes the GetComponent calls below throw.
		timeLeft = 14f;
		mainGame = GameObject.FindWithTag ("mainGame");
		plus_no = GameObject.FindWithTag ("result_plus");
		minus_no = GameObject.FindWithTag ("result_minus");
		
		sr = this.gameObject.GetComponent<SpriteRenderer>();
		sr_plus = plus_no.gameObject.GetComponent<SpriteRenderer>();
		sr_minus = minus_no.gameObject.GetComponent<SpriteRenderer>();
	}
		
	void Update ()
	{
		// Subtracting deltaTime makes the countdown follow elapsed time rather than the frame
		// count.
		timeLeft -= Time.deltaTime;
		
		minutes2 = (int)(Time.timeSinceLevelLoad / 60);
		seconds2 = (int)(Time.timeSinceLevelLoad % 60);
		
		minutes = (int)(timeLeft / 60);
		seconds = (int)(timeLeft % 60);
		// Only the seconds part is shown. Starting from 14, the display reads 13 after the first
		// frame and counts down to 00 on the frame the turn ends.
		UItxtTimer.text = seconds.ToString ("00");  

		//-------------------------------------------------------------
		//TO SUBMIT & RESET TIMER	
		if (timeLeft < 1 && timeEnd == false) {
			// timeEnd is raised around the automatic submit and lowered again. The turn is scored
			// before timeLeft returns to 14.
			timeEnd = true;
			submitTurn ();
			resetTimerModeTime ();
			timeEnd = false;
		}
		//-------------------------------------------------------------
	}
	
	//	To reset timer when there's a valid estimation
	public void resetTimerModeTime() {
		timeLeft = 14f;
	}
	
	//---------------------------------------------------------------
	//To get timer value	
	public float getTimerValue() {
		
		return timeLeft;
	}
	//----------------------------------------------------------------
	
	//	get time score for the target mode[Mode1]
	public int getScoreFromTime() {
				
		int timescore;
		// The score is 20000 divided by the elapsed whole seconds: 2 min 5 s is 125 s, which gives
		// 160.
		float totalsecs = minutes2*60+seconds2;
		timescore = (int)(20000 / totalsecs);
		
		Debug.Log ("CONVERT SEC >> " + totalsecs);
		Debug.Log ("PRE-TIMER SCORE >> " + timescore);
		return timescore;
	}
	
	
	public string getTimerTime() {
		Debug.Log ("TIMER : " + UItxtTimer.text);
		// Returns the elapsed time as mm:ss, for example 02:05, and not the countdown text that is
		// logged.
		return minutes2.ToString ("00") + ":" + seconds2.ToString ("00");
		
	}
	
	//----------------------------------------------------------------------------
	public void submitTurn() {

		Debug.Log ("TIMER TURN UP : " + turn);
		
		
		// Unlike the submit button, this path never returns early and has no duplicate check, so
		// every timeout uses up a turn and is scored.
		plus = 0;
		minus = 0;
		int target = mainGame.GetComponent<main_game_play>().getTargetNumber(); 
		int estimation = mainGame.GetComponent<main_game_play>().getEstimationNumber(); 
		
		//	EMPTY BOX ESTIMATION CHECK
		bool slot1 = mainGame.GetComponent<main_game_play>().getStateSlot1(); 
		bool slot2 = mainGame.GetComponent<main_game_play>().getStateSlot2(); 
		bool slot3 = mainGame.GetComponent<main_game_play>().getStateSlot3(); 
		bool slot4 = mainGame.GetComponent<main_game_play>().getStateSlot4(); 
		Debug.Log ("STATES for 1: " + slot1 + ", 2 : " + slot2 + ", 3 : " + slot3 + ", 4 : " + slot4);
		// An incomplete guess becomes 9999. Because 9999 has four characters, the digit loop still
		// runs without Substring throwing.
		if (slot1 == false || slot2 == false || slot3 == false || slot4 == false) {
			
			Debug.Log ("There are EMPTY BOX/BOXES!!!!");			
			//just make not matched
			//	In order to still run this code without return;

			estimation = 9999;
		}
		
		turn = mainGame.GetComponent<main_game_play>().getTurnNumber ();
		Debug.Log ("Turn For Estimation Check : " + turn);
		
		Debug.Log ("ESTIMATION before DUPLICATION CHECK : " + estimation); 
		
		
		Debug.Log ("TARGET NUMBER >> " + target + " AND ESTMATION NUMBER >> " + estimation);
		
		// This is the same digit comparison as the submit button. The estimation != 9999 test
		// keeps a missed turn at +0 -0 even when the target contains 9s.
		for (int i = 0; i < 4; i++) {
			
			value_e = estimation.ToString().Substring(i, 1);
			
			digit_e = i+1;
			
			
			for (int j = 0; j < 4; j++) {
				
				value_t = target.ToString().Substring(j, 1);
				
				digit_t = j+1;
				
				if (value_e == value_t && estimation != 9999) {
					if (digit_e == digit_t) {
						plus++;
					} else {
						minus++;
					}
					
				}
				
			}
		}		
		
		//----------------------------------------------
		//	Apply Register Button to Display Result
		//----------------------------------------------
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
		
		// A miss still goes to calculateScore as +0 -0.
		mainGame.GetComponent<main_game_play>().calculateScore(plus,minus); 
		
		historyBox = GameObject.FindWithTag("historybox01");
		historyBox.GetComponent<history_box>().setVisible();
		
		historyText = GameObject.FindWithTag ("historytext01");
		string str;
		// A miss shows "  MISSED" in the history instead of the count line.
		if (estimation == 9999) {
			str = "  MISSED";
		} else {
			str = estimation.ToString () + ": +" + plus.ToString () + " -" + minus.ToString ();
		}
		
		historyText.GetComponent<history_text>().setVisible(str);

		Debug.Log ("TIMER TURN DOWN : " + turn);

		// Stores the guess, or 9999 for a miss, under turns 0 to 11. Other turn values store
		// nothing.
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
	//
	//---------------------------------------------------------------

}
