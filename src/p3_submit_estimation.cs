/*
 * Scores a three-digit guess against the target when the submit button is pressed. The press reads
 * the target, the guess and the slot states from p3_main_game_play. It rejects incomplete or
 * repeated guesses through errorWindow. It counts same-position and other-position digit matches
 * and shows them as sprites. It passes both counts to calculateScore, shows the result in the
 * first history box and records the guess under the current turn.
 */
using UnityEngine;

public class p3_submit_estimation : MonoBehaviour {

	/// <summary>
	/// plus counts estimation digits that match the target at the same position, minus those that
	/// match at another position; both are reset at the start of each press.
	/// </summary>
	private int target, estimation, plus, minus, digit_e, digit_t;
	private string value_e, value_t;
	private GameObject mainGame, resultPopupObject, historyBox, historyText, plus_no, minus_no;
	public GameObject errorWindow;
	public GameObject timerObject;
	/// <summary>
	/// sp1 and sp2 are the released and pressed button sprites; srRes0 to srRes3 display a count of
	/// 0 to 3.
	/// </summary>
	public Sprite sp1, sp2, srRes0, srRes1, srRes2, srRes3, srRes4;
	private SpriteRenderer sr, sr_plus, sr_minus;

	private int turn;

	/// <summary>
	/// Past guesses as text, one slot per turn 0 to 11, filled after each scored guess and checked
	/// to reject repeats.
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

	// Use this for initialization
	void Start () {
		mainGame = GameObject.FindWithTag ("mainGame");
		resultPopupObject = GameObject.FindWithTag ("result_popup");
		
		plus_no = GameObject.FindWithTag("result_plus");
		
		minus_no = GameObject.FindWithTag("result_minus");

		// Replaces any timerObject set in the inspector with the object tagged timerText.
		timerObject = GameObject.FindGameObjectWithTag("timerText");

		sr = this.gameObject.GetComponent<SpriteRenderer>();
		sr_plus = plus_no.gameObject.GetComponent<SpriteRenderer>();
		sr_minus = minus_no.gameObject.GetComponent<SpriteRenderer>();
	}
	
	void OnMouseUp() {
		sr.sprite = sp1;
	}

	void OnMouseDown() {
		
		sr.sprite = sp2;

		Debug.Log ("BUTTON CLICKED !!!");

		plus = 0; minus = 0;
		target = mainGame.GetComponent<p3_main_game_play>().getTargetNumber();
		estimation = mainGame.GetComponent<p3_main_game_play>().getEstimationNumber();
		bool stateSlot01 = mainGame.GetComponent<p3_main_game_play>().getStateSlot1();
		bool stateSlot02 = mainGame.GetComponent<p3_main_game_play>().getStateSlot2();
		bool stateSlot03 = mainGame.GetComponent<p3_main_game_play>().getStateSlot3();

		Debug.Log ("STATES for 1: "+stateSlot01.ToString() +", 2 : "
		           +stateSlot02.ToString()+", 3 : "+stateSlot03.ToString());

		// If any of the three slots is empty, the press shows error text 2 and ends before the
		// turn or the history is read.
		if(!stateSlot01 || !stateSlot02 || !stateSlot03 )
		{
			Debug.Log("There are EMPTY BOX/BOXES!!!!");
			errorWindow.SetActive(true);
			errorWindow.GetComponent<errorHandling>().setErrorText(2);
		}
		else
		{
			turn = mainGame.GetComponent<p3_main_game_play>().getTurnNumber();
			Debug.Log("Turn For Estimation Check : " + turn.ToString());

			Debug.Log ("ESTIMATION before DUPLICATION CHECK : " + estimation.ToString());

			// Compares the guess text with strHistory01 to strHistory11; a match means this number
			// was already scored.
			if(estimation.ToString() == strHistory01 || estimation.ToString() == strHistory02 || estimation.ToString() == strHistory03 || estimation.ToString() == strHistory04 || estimation.ToString() == strHistory05
			   || estimation.ToString() == strHistory06 || estimation.ToString() == strHistory07 || estimation.ToString() == strHistory08 || estimation.ToString() == strHistory09 || estimation.ToString() == strHistory10
			   || estimation.ToString() == strHistory11){
				Debug.Log("ALREADY ESTIMATED NUMBER !!!!");
				// In game mode 1 a repeat is ignored silently; in any other mode error text 1 is
				// shown. In both cases nothing is scored or recorded.
				if(mainGame.GetComponent<p3_main_game_play>().getGameMode() != 1)
				{
					errorWindow.SetActive(true);
					errorWindow.GetComponent<errorHandling>().setErrorText(1);                                        
				}		
				return;
			}

			Debug.Log ("TARGET NUMBER >> " + target + " AND ESTMATION NUMBER >> " + estimation);
			// Both numbers must have at least three digits, because Substring reads positions 0 to
			// 2. For target 123 and guess 132, the 1 matches in place (plus), and 3 and 2 match
			// elsewhere (minus), giving +1 -2.
			for (int i = 0; i < 3; i++){
				value_e = estimation.ToString().Substring(i ,1);
				digit_e = i + 1;
				for (int j = 0; j < 3; j++){
					value_t = target.ToString().Substring(j, 1);
					digit_t = j + 1;
					if(value_e == value_t){
						if(digit_e == digit_t){
							plus++;
						}else{
							minus++;
						}
					}
				}
			}

			// Only counts 0 to 3 have sprites; any other count leaves the previous sprite showing.
			if(plus == 0){
				sr_plus.sprite = srRes0;
			}else if(plus == 1){
				sr_plus.sprite = srRes1;
			}else if(plus == 2){
				sr_plus.sprite = srRes2;
			}else if(plus == 3){
				sr_plus.sprite = srRes3;
			}
			
			if(minus == 0){
				sr_minus.sprite = srRes0;
			}else if(minus == 1){
				sr_minus.sprite = srRes1;
			}else if(minus == 2){
				sr_minus.sprite = srRes2;
			}else if(minus == 3){
				sr_minus.sprite = srRes3;
			}

			Debug.Log ("RESULT = +" + plus + " -" + minus);

			// Scoring runs before the history is written, so calculateScore sees the counts for
			// this guess.
			mainGame.GetComponent<p3_main_game_play>().calculateScore(plus, minus);

			historyBox = GameObject.FindWithTag("historybox01");
			historyBox.GetComponent<p3_history_box>().setVisible();
			
			historyText = GameObject.FindWithTag("historytext01");
			string result_text = estimation.ToString()+": +" + plus.ToString()+ " -" + minus.ToString();
			historyText.GetComponent<p3_history_text>().setVisible(result_text);


			// The turn read before scoring picks the slot, so turn 0 fills strHistory01; turns
			// outside 0 to 11 record nothing.
			switch(turn) 
			{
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
}
