/*
 * Shows the end-of-game screen and updates the player's stored statistics. Start finds the end
 * panel, main game and timer by tag, keeps the panel position and hides the panel. openGameEnd
 * later shows the panel and fills the result image, turn, score, time and target digits from
 * main_game_play and the timer. The same call updates per-mode PlayerPrefs counters and reports
 * scores and achievements through Social. Game mode 1 uses keys prefixed m2_ and every other mode
 * m1_, and the stat widgets are refreshed after all of these writes.
 */
using UnityEngine;

public class game_end : MonoBehaviour {
	
	/// <summary>
	/// Public, but Start overwrites it with the object tagged EndScreen, so an Inspector value is
	/// not kept.
	/// </summary>
	public GameObject EndPanel;
	public GameObject playResultImage;
	public GameObject successTurnTxtObj;
	public GameObject successScoreTxtObj;
	public GameObject successTimerTxtObj;
	/// <summary>
	/// Also replaced in Start, by the object tagged timerText; openGameEnd reads the finished time
	/// from it.
	/// </summary>
	public GameObject timerObj;
	private GameObject mainGame;
	/// <summary>
	/// Panel position captured in Start; openGameEnd reuses its x and y and only changes z.
	/// </summary>
	public Vector3 popupPos;

	public GameObject statTotalGame;
	public GameObject statBestScore;
	public GameObject statExpertise;
	public GameObject statPlayWin;
	public GameObject statPlayLoss;
	public GameObject statTurnAverage;
	
	/// <summary>
	/// Win or loss of the last game, read once in openGameEnd and used for the result image and the
	/// win or loss counters.
	/// </summary>
	private bool playResult;
	
	/// <summary>
	/// Digit sprites chosen by value in setTargetNumber: no0 for 0 through no9 for 9.
	/// </summary>
	public Sprite no0;
	public Sprite no1;
	public Sprite no2;
	public Sprite no3;
	public Sprite no4;
	public Sprite no5;
	public Sprite no6;
	public Sprite no7;
	public Sprite no8;
	public Sprite no9;
	private SpriteRenderer sprDigit1;
	private SpriteRenderer sprDigit2;
	private SpriteRenderer sprDigit3;
	private SpriteRenderer sprDigit4;

	//rate star image
	public GameObject rateAppObj_text;
	/// <summary>
	/// With rateAppObj_text, these form the rating prompt, activated together at the end of
	/// openGameEnd.
	/// </summary>
	public GameObject rateAppObj_now;
	public GameObject rateAppObj_later;
	public GameObject rateAppObj_never;
				
	
	void Start () {
		EndPanel = GameObject.FindGameObjectWithTag("EndScreen");
		popupPos = EndPanel.transform.position;
		mainGame = GameObject.FindGameObjectWithTag("mainGame"); 
		timerObj = GameObject.FindGameObjectWithTag("timerText");
		
		// Hidden only after the tag lookups, because FindGameObjectWithTag returns only active
		// objects; openGameEnd reactivates the panel through the kept reference.
		EndPanel.SetActive(false);

	}
	
	
	void Update () {
		
	}
	
	public void openGameEnd() 
	{
		
		Debug.Log("ENDSCREEN 1");
		
		// x and y stay as captured in Start; only the depth is set, to -5.
		popupPos.z = -5;
		
		Debug.Log("ENDSCREEN 2 >> " + popupPos.z);
		
		EndPanel.transform.position = popupPos ;
		
		Debug.Log("ENDSCREEN 3");
		
		EndPanel.SetActive(true);
		
		playResult = mainGame.GetComponent<main_game_play>().getPlayResult();

		Debug.Log ("PLAY RESULT >> " + playResult);
		
		playResultImage.GetComponent<resultimage>().showResult(playResult);
		
		Debug.Log("ENDSCREEN 4");

		// For example, getTurnNumber returning 4 shows 5 turns; this same value feeds the turn
		// average below.
		int turn = mainGame.GetComponent<main_game_play>().getTurnNumber() + 1; //because array starts with zero

		successTurnTxtObj.GetComponent<success_turn>().setSuccessTurn(turn.ToString());

		
		int score = mainGame.GetComponent<main_game_play>().returnScore();
		
		successScoreTxtObj.GetComponent<success_score>().setSuccessScore(score.ToString());
		
		
		//Add score to total score
		
		int totalScore;
		// Mode 1 adds the score to m2_totalScore, any other mode to m1_totalScore; a missing key
		// counts as 0.
		if (mainGame.GetComponent<main_game_play>().getGameMode() == 1) {
			totalScore = 
					PlayerPrefs.GetInt ("m2_totalScore", 0) + score;

			PlayerPrefs.SetInt ("m2_totalScore", totalScore);
			Debug.Log("ALL TIME SCORE >>> " + PlayerPrefs.GetInt("m2_totalScore")); 

		} else {
			totalScore = 
					PlayerPrefs.GetInt ("m1_totalScore", 0) + score;
			
			PlayerPrefs.SetInt ("m1_totalScore", totalScore);
			Debug.Log ("ALL TIME SCORE >>> " + PlayerPrefs.GetInt ("m1_totalScore"));
		}

		
		//check the score is the highest one 
		int currentBestScore; 
		if (mainGame.GetComponent<main_game_play>().getGameMode() == 1) {
			currentBestScore = PlayerPrefs.GetInt ("m2_bestScore", 0); 
			if (score > currentBestScore) {
				PlayerPrefs.SetInt ("m2_bestScore", score);
			}
				// The leaderboard report does not depend on a new best: any positive score is
				// reported while the user is authenticated.
				if (score > 0 && Social.localUser.authenticated) {
					Social.ReportScore (score, "CgkIwvqqgNYKEAIQCQ", (bool success) => {
					});
				}

		} else {
			currentBestScore = PlayerPrefs.GetInt ("m1_bestScore", 0);
			if (score > currentBestScore) {
				PlayerPrefs.SetInt ("m1_bestScore", score);

				// Checked only when the score beats the stored best; the flag is set only in the
				// success callback, so a failed report is tried again on a later new best of 2000
				// or more.
				if (score > 1999 && PlayerPrefs.GetInt ("p_m1_ach_2000") != 1) {
					if (Social.localUser.authenticated) {
						Social.ReportProgress ("CgkIwvqqgNYKEAIQCw", 100.0f, (bool success) => {
							if (success) {
								PlayerPrefs.SetInt ("p_m1_ach_2000", 1);
							}
						});
					}
				}
			}
			// As in mode 1, any positive score is reported, new best or not.
			if (score > 0 && Social.localUser.authenticated) {
				Social.ReportScore (score, "CgkIwvqqgNYKEAIQAA", (bool success) => {
				});
			}


		}
		
		
		
		//number of total play;
		int numberTotalPlay;
		// numberTotalPlay keeps the new total, including this game, for the achievement checks and
		// the turn average below.
		if (mainGame.GetComponent<main_game_play>().getGameMode() == 1) {
			numberTotalPlay = 
					PlayerPrefs.GetInt ("m2_numberOfTotalPlay", 0) + 1;
			
			PlayerPrefs.SetInt ("m2_numberOfTotalPlay", numberTotalPlay);
			Debug.Log ("TOTAL PLAY >>> " + PlayerPrefs.GetInt ("m2_numberOfTotalPlay"));

			//achievement for beginner
			if (Social.localUser.authenticated) {

				// Fires from the tenth game until a report succeeds, so a failed report is retried
				// after a later game.
				if (numberTotalPlay >= 10 && PlayerPrefs.GetInt ("p_m2_ach_beginner") != 1) {
					Social.ReportProgress ("CgkIwvqqgNYKEAIQDA", 100.0f, (bool success) => {
						if (success) {
							PlayerPrefs.SetInt ("p_m2_ach_beginner", 1);
						}
					});
				}
			}			
		} else {
			numberTotalPlay = 
					PlayerPrefs.GetInt ("m1_numberOfTotalPlay", 0) + 1;
			
			PlayerPrefs.SetInt ("m1_numberOfTotalPlay", numberTotalPlay);
			Debug.Log ("TOTAL PLAY >>> " + PlayerPrefs.GetInt ("m1_numberOfTotalPlay"));

			//achievement for beginner
			if (Social.localUser.authenticated 			) {
				if (numberTotalPlay >= 10 && PlayerPrefs.GetInt ("p_m1_ach_beginner") != 1) {
					Social.ReportProgress ("CgkIwvqqgNYKEAIQAg", 100.0f, (bool success) => {
						if (success) {
							PlayerPrefs.SetInt ("p_m1_ach_beginner", 1);
						}
					});
				}
			}
		}
			
		//get if win
		if (mainGame.GetComponent<main_game_play>().getGameMode() == 1) {
			// Win and loss counters are kept per mode; only a win triggers the achievement checks.
			if (playResult == true) {
				int gameWin = PlayerPrefs.GetInt ("m2_gameWin", 0) + 1;
				PlayerPrefs.SetInt ("m2_gameWin", gameWin);

				if (Social.localUser.authenticated) {
					// Checked from the 100th and 500th wins until a report succeeds, so a missed
					// report is repeated.
					if (gameWin >= 100 && PlayerPrefs.GetInt ("p_m2_ach_dedicated") != 1) {
						Social.ReportProgress ("CgkIwvqqgNYKEAIQDQ", 100.0f, (bool success) => {
							if (success) {
								PlayerPrefs.SetInt ("p_m2_ach_dedicated", 1);
							}
						});
					}
					if (gameWin >= 500 && PlayerPrefs.GetInt ("p_m2_ach_expert") != 1) {
						Social.ReportProgress ("CgkIwvqqgNYKEAIQDg", 100.0f, (bool success) => {
							if (success) {
								PlayerPrefs.SetInt ("p_m2_ach_expert", 1);
							}
						});
					}							
				}
			} else {
				int gameLoss = PlayerPrefs.GetInt ("m2_gameLoss", 0) + 1;
				PlayerPrefs.SetInt ("m2_gameLoss", gameLoss);
			}
		} else {
			if (playResult == true) {
				int gameWin = PlayerPrefs.GetInt ("m1_gameWin", 0) + 1;
				PlayerPrefs.SetInt ("m1_gameWin", gameWin);

				if (Social.localUser.authenticated) {
					if (gameWin >= 100 && PlayerPrefs.GetInt ("p_m1_ach_dedicated") != 1) {
						Social.ReportProgress ("CgkIwvqqgNYKEAIQAw", 100.0f, (bool success) => {
							if (success) {
								PlayerPrefs.SetInt ("p_m1_ach_dedicated", 1);
							}
						});
					}
					if (gameWin >= 500 && PlayerPrefs.GetInt ("p_m1_ach_expert") != 1) {
						Social.ReportProgress ("CgkIwvqqgNYKEAIQBA", 100.0f, (bool success) => {
							if (success) {
								PlayerPrefs.SetInt ("p_m1_ach_expert", 1);
							}
						});
					}				
				}
			} else {
				int gameLoss = PlayerPrefs.GetInt ("m1_gameLoss", 0) + 1;
				PlayerPrefs.SetInt ("m1_gameLoss", gameLoss);
			}
		}
		
		//get turn average
		if (mainGame.GetComponent<main_game_play>().getGameMode() == 1) {
			// Running mean: the stored count already includes this game, so the old mean is
			// weighted by count minus one. For example, with count 3, old mean 8 and turn 5, the
			// result is (2*8+5)/3 = 7. On a first game the count is 1 and the result is just turn.
			float currentTurnAverage = 
					((PlayerPrefs.GetInt ("m2_numberOfTotalPlay", 0) - 1) * 
			 				PlayerPrefs.GetFloat ("m2_turnAverage", 0) + turn) / (PlayerPrefs.GetInt ("m2_numberOfTotalPlay", 0));
			
			PlayerPrefs.SetFloat ("m2_turnAverage", currentTurnAverage);
			Debug.Log ("TURN AVERAGE: " + PlayerPrefs.GetFloat ("m2_turnAverage"));
			
		} else {
			float currentTurnAverage = 
					((PlayerPrefs.GetInt ("m1_numberOfTotalPlay", 0) - 1) * 
			 	PlayerPrefs.GetFloat ("m1_turnAverage", 0) + turn) / (PlayerPrefs.GetInt ("m1_numberOfTotalPlay", 0));
			
			PlayerPrefs.SetFloat ("m1_turnAverage", currentTurnAverage);
			Debug.Log ("TURN AVERAGE: " + PlayerPrefs.GetFloat ("m1_turnAverage"));

			//achievement gold silver bronze metal
			if (numberTotalPlay > 10 && PlayerPrefs.GetInt ("p_m1_ach_turn_bronze") != 1) {
				if (currentTurnAverage < 9) {
					Social.ReportProgress ("CgkIwvqqgNYKEAIQEg", 100.0f, (bool success) => {
						if (success) {
							PlayerPrefs.SetInt ("p_m1_ach_turn_bronze", 1);
						}
					});
				}
			}
			
			if (numberTotalPlay > 10 && PlayerPrefs.GetInt ("p_m1_ach_turn_silver") != 1) {
				if (currentTurnAverage < 8) {
					Social.ReportProgress ("CgkIwvqqgNYKEAIQEw", 100.0f, (bool success) => {
						if (success) {
							PlayerPrefs.SetInt ("p_m1_ach_turn_silver", 1);
						}
					});
				}
			}
			
			if (numberTotalPlay > 10 && PlayerPrefs.GetInt ("p_m1_ach_turn_gold") != 1) {
				if (currentTurnAverage < 7) {
					Social.ReportProgress ("CgkIwvqqgNYKEAIQFA", 100.0f, (bool success) => {
						if (success) {
							PlayerPrefs.SetInt ("p_m1_ach_turn_gold", 1);
						}
					});
				}
					
			}		
		}
		
		//get expertise
		float expertise;
		if (mainGame.GetComponent<main_game_play>().getGameMode() == 1) {
			expertise = PlayerPrefs.GetFloat ("m2_expertise", 0);
			Debug.Log ("EXPERTISE >>> " + expertise);
			
			// The cast truncates, so any mean below 7 gives 100. Above that, expertise falls by
			// 100/6 per turn: a mean of 9 gives 100 - 3*100/6 = 50 and a mean of 12 gives 0;
			// larger means give negative values.
			if ((int)PlayerPrefs.GetFloat ("m2_turnAverage", 0) <= 6) { 
				PlayerPrefs.SetFloat ("m2_expertise", 100);
			} else {
				PlayerPrefs.SetFloat ("m2_expertise", 
						100 - (PlayerPrefs.GetFloat ("m2_turnAverage", 0) - 6) * 100 / 6);
			}
			Debug.Log ("EXPERTISE2 >>> " + PlayerPrefs.GetFloat ("m2_expertise"));
		} else {
			expertise = PlayerPrefs.GetFloat ("m1_expertise", 0);
			Debug.Log ("EXPERTISE >>> " + expertise);
			
			if ((int)PlayerPrefs.GetFloat ("m1_turnAverage", 0) <= 6) { 
				PlayerPrefs.SetFloat ("m1_expertise", 100);
			} else {
				PlayerPrefs.SetFloat ("m1_expertise", 
						100 - (PlayerPrefs.GetFloat ("m1_turnAverage", 0) - 6) * 100 / 6);
			}
			Debug.Log ("EXPERTISE2 >>> " + PlayerPrefs.GetFloat ("m1_expertise"));
		}
			
		
		Debug.Log("UPDATE DATA 1");
		// Refreshed after all the PlayerPrefs writes above, so each widget reads the updated
		// values.
		statTotalGame.GetComponent<stat_totalplay>().updateTotalPlay();
		
		Debug.Log("UPDATE DATA 2");
		statPlayWin.GetComponent<stat_playwin>().updateTotalWin();
		
		Debug.Log("UPDATE DATA 3");
		statPlayLoss.GetComponent<stat_totalloss>().updateTotalLoss();
		
		Debug.Log("UPDATE DATA 4");
		statBestScore.GetComponent<stats_bestscore>().updateBestScore();

		Debug.Log("UPDATE DATA 5");
		statExpertise.GetComponent<stats_expertise>().updateExpertise();

		Debug.Log("UPDATE DATA 5");
		statTurnAverage.GetComponent<stat_turnaverage>().updateTurnAverage();
		

		Debug.Log("UPDATE DATA COMPLETED");
		

		string timeString;
		// Mode 1 reads the time from a timer_back component on the timer object, other modes from
		// a timer component; both return a ready-made string.
		if (mainGame.GetComponent<main_game_play>().getGameMode() == 1) {
			timeString = timerObj.GetComponent<timer_back>().getTimerTime();
			Debug.Log("TIMER in game_end : " + timeString);
			successTimerTxtObj.GetComponent<success_time>().setSuccessTime(timeString);
		} else {
			timeString = timerObj.GetComponent<timer>().getTimerTime();
			Debug.Log("TIMER in game_end : " + timeString);
			successTimerTxtObj.GetComponent<success_time>().setSuccessTime(timeString);			
		}

		// Digits 1 to 4 of the target number go to child indices 8 to 11 of this object, so those
		// children must exist and carry a SpriteRenderer.
		setTargetNumber(mainGame.GetComponent<main_game_play>().getTargetNumberDigits(1), 8);
		
		setTargetNumber(mainGame.GetComponent<main_game_play>().getTargetNumberDigits(2), 9);
		
		setTargetNumber(mainGame.GetComponent<main_game_play>().getTargetNumberDigits(3), 10);
		
		setTargetNumber(mainGame.GetComponent<main_game_play>().getTargetNumberDigits(4), 11);

		//rate stars
		if ((PlayerPrefs.GetInt (mainGame.GetComponent<main_game_play>().getGameMode() == 1 ? "m2_gameWin" : "m1_gameWin", 0) % 4 == 3) &&
				 (PlayerPrefs.GetInt ("m1_gameRated") != 1)) 
		{
			// Shown when the current mode's win count leaves remainder 3 after division by 4 (3,
			// 7, 11 wins) unless m1_gameRated is 1. A loss leaves the win count unchanged, so the
			// prompt can also appear after a loss.
			rateAppObj_text.SetActive (true);
			rateAppObj_now.SetActive (true);
			rateAppObj_later.SetActive (true);
			rateAppObj_never.SetActive (true);
		}
		
	}

	/// <summary>
	/// digit is a child index, not a position in the number; values outside 0 to 9 leave that
	/// child's sprite unchanged.
	/// </summary>
	public void setTargetNumber (int value, int digit) 
	{
		if (value == 0) {
			gameObject.transform.GetChild(digit).GetComponent<SpriteRenderer>().sprite = no0;
		} else if (value == 1) {
			gameObject.transform.GetChild(digit).GetComponent<SpriteRenderer>().sprite = no1;
		} else if (value == 2) {
			gameObject.transform.GetChild(digit).GetComponent<SpriteRenderer>().sprite = no2;
		} else if (value == 3) {
			gameObject.transform.GetChild(digit).GetComponent<SpriteRenderer>().sprite = no3;
		} else if (value == 4) {
			gameObject.transform.GetChild(digit).GetComponent<SpriteRenderer>().sprite = no4;
		} else if (value == 5) {
			gameObject.transform.GetChild(digit).GetComponent<SpriteRenderer>().sprite = no5;
		} else if (value == 6) {
			gameObject.transform.GetChild(digit).GetComponent<SpriteRenderer>().sprite = no6;
		} else if (value == 7) {
			gameObject.transform.GetChild(digit).GetComponent<SpriteRenderer>().sprite = no7;
		} else if (value == 8) {
			gameObject.transform.GetChild(digit).GetComponent<SpriteRenderer>().sprite = no8;
		} else if (value == 9) {
			gameObject.transform.GetChild(digit).GetComponent<SpriteRenderer>().sprite = no9;
		}
	}
}
