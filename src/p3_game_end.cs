/*
 * Shows the end-of-game panel and records one finished game. It reads the result, turn count,
 * score, timer text and target digits from the main game components, and keeps running totals and
 * averages in PlayerPrefs under m3_ keys. When the user is signed in it also reports the score and
 * achievements to Social, and then it tells the stat display components to refresh. Start must run
 * first: it finds the panel, main game and timer by tag and hides the panel, and openGameEnd then
 * moves the panel forward and enables it.
 */
using UnityEngine;

public class p3_game_end : MonoBehaviour {
	public GameObject EndPanel;             //Get Reference of the EndPanel
	public GameObject playResultImage;
	public GameObject successTurnTxtObj;
	public GameObject successScoreTxtObj;	
	public GameObject successTimerTxtObj;
	public GameObject timerObj;
	private GameObject mainGame;
	/// <summary>
	/// Start copies the panel's position here, and openGameEnd changes only its z before moving the
	/// panel back to it.
	/// </summary>
	public Vector3 popupPos;
	public GameObject statTotalGame;
	public GameObject statBestScore;
	public GameObject statExpertise;
	public GameObject statPlayWin;
	public GameObject statPlayLoss;
	public GameObject statTurnAverage;

	bool playResult;



	/// <summary>
	/// Digit sprites used by setTargetNumber: no0 for the value 0, up to no9 for the value 9.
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

	// Use this for initialization
	void Start () 
	{
		EndPanel = GameObject.FindGameObjectWithTag ("EndScreen");
		popupPos = EndPanel.transform.position;
		mainGame = GameObject.FindGameObjectWithTag ("mainGame");
		timerObj = GameObject.FindGameObjectWithTag ("timerText");

		// The panel is hidden only after it has been found and its position captured, because
		// FindGameObjectWithTag finds only active objects.
		EndPanel.SetActive(false);               //Disable EndPanel Gameobject
	}
	
	// Update is called once per frame
	void Update () 
	{
			
	}

	public void openGameEnd()
	{
		Debug.Log ("ENDSCREEN 1");
		// Only z changes; x and y stay where the panel was at Start.
		popupPos.z = -5f;
		Debug.Log ("ENDSCREEN 2 >> " + popupPos.z.ToString ());
		EndPanel.transform.position = popupPos;
		
		Debug.Log ("ENDSCREEN 3");
		EndPanel.SetActive(true);    //Enable EndPanel
		playResult = mainGame.GetComponent<p3_main_game_play>().getPlayResult();
		Debug.Log ("PLAY RESULT >> " + playResult.ToString ());
		playResultImage.GetComponent<resultimage>().showResult (playResult);
		Debug.Log ("ENDSCREEN 4");
		// The value from getTurnNumber is raised by one before it is displayed and averaged, so a
		// returned 4 is recorded as 5 turns.
		int turnNumber = mainGame.GetComponent<p3_main_game_play>().getTurnNumber () + 1;
		successTurnTxtObj.GetComponent<success_turn>().setSuccessTurn (turnNumber.ToString ());
		int currentGameScore = mainGame.GetComponent<p3_main_game_play>().returnScore();
		successScoreTxtObj.GetComponent<success_score>().setSuccessScore (currentGameScore.ToString ());

		// PlayerPrefs keys that do not exist read as 0, so the first game starts each total from
		// zero.
		PlayerPrefs.SetInt("m3_totalScore", PlayerPrefs.GetInt("m3_totalScore") + currentGameScore);
		Debug.Log ("ALL TIME SCORE >>> " + PlayerPrefs.GetInt("m3_totalScore").ToString());
		int bestScoreValue = PlayerPrefs.GetInt ("m3_bestScore");
		if (currentGameScore > bestScoreValue)
		{
			PlayerPrefs.SetInt("m3_bestScore",currentGameScore);			
		}

		// Zero scores and signed-out sessions are not reported, and the report callback ignores
		// its result.
		if (currentGameScore > 0 && Social.localUser.authenticated)
		{
			Social.ReportScore( currentGameScore, "LEADERBOARD_ID_3", (bool success) => {
			});
		}

		// The play count is raised here, before the turn average below, which relies on it already
		// including this game.
		int playNumber = PlayerPrefs.GetInt("m3_numberOfTotalPlay") + 1;
		PlayerPrefs.SetInt("m3_numberOfTotalPlay", playNumber);
		Debug.Log ("TOTAL PLAY >>> " + PlayerPrefs.GetInt("m3_numberOfTotalPlay").ToString());

		//play achievements beginner unlocked at 10 play number
		if (Social.localUser.authenticated && playNumber >= 10 && PlayerPrefs.GetInt("p_m3_ach_beginner") != 1)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_BEGINNER", 100.0f, (bool success) => {
				if (success)
				{
					// The local flag is set only after a successful report, so an achievement
					// missed while signed out or failed is reported after a later game.
					PlayerPrefs.SetInt("p_m3_ach_beginner",1);			
				}
			});
		}

		// Wins and losses are counted under separate keys, and only the win count drives the
		// dedicated (100 wins) and expert (500 wins) achievements.
		if (playResult)
		{
			int gameWin = PlayerPrefs.GetInt("m3_gameWin") + 1;
			PlayerPrefs.SetInt("m3_gameWin", gameWin);

			if (Social.localUser.authenticated) 
			{
				//play achievement dedicated has been unlocked for winning 100 game
				if (gameWin >= 100 && PlayerPrefs.GetInt("p_m3_ach_dedicated") != 1)
				{
					Social.ReportProgress("ACHIEVEMENT_ID_DEDICATED", 100.0f, (bool success) => {
						if (success)
						{
							PlayerPrefs.SetInt("p_m3_ach_dedicated",1);			
						}
					});
				}
				
				
				//play achievement expert has been unlocked for winning 500 game
				if (gameWin >= 500 && PlayerPrefs.GetInt("p_m3_ach_expert") != 1)
				{
					Social.ReportProgress("ACHIEVEMENT_ID_EXPERT", 100.0f, (bool success) => {
						if (success)
						{
							PlayerPrefs.SetInt("p_m3_ach_expert",1);			
						}
					});
				}
			}
		}
		else
		{
			int gameLoss = PlayerPrefs.GetInt("m3_gameLoss") + 1;
			PlayerPrefs.SetInt("m3_gameLoss", gameLoss);
		}

		// Running mean: with 3 plays now stored, an earlier average of 5 and 8 turns this game
		// give ((3-1)*5+8)/3 = 6. Because the stored average is a float, the whole expression is
		// computed in float.
		float turnAverage = (((PlayerPrefs.GetInt("m3_numberOfTotalPlay") -1)  * (PlayerPrefs.GetFloat("m3_turnAverage"))) + turnNumber) / PlayerPrefs.GetInt("m3_numberOfTotalPlay") ;
		PlayerPrefs.SetFloat ("m3_turnAverage", turnAverage);
		Debug.Log ("TURN AVERAGE: " + PlayerPrefs.GetFloat ("m3_turnAverage").ToString ());

		// Expertise is written with SetFloat and read back with GetFloat.
		float expScore = PlayerPrefs.GetFloat ("m3_expertise");
		Debug.Log ("EXPERTISE >>> " + expScore.ToString());
		
		// The cast truncates, so any average below 7, such as 6.9, gives the full expertise of
		// 100.
		if ((int)PlayerPrefs.GetFloat ("m3_turnAverage") <= 6)
		{
			PlayerPrefs.SetFloat ("m3_expertise", 100.0f);
		}
		else
		{
			// Each turn above 6 costs 100/6 points, so an average of 7.5 gives 100 - 1.5*100/6 =
			// 75. An average of 12 gives 0, and higher averages give values below 0.
			PlayerPrefs.SetFloat ("m3_expertise", (100.0f - ((PlayerPrefs.GetFloat ("m3_turnAverage")-6.0f)*100.0f/6.0f)));		
		}
		
		Debug.Log ("EXPERTISE2 >>> " + PlayerPrefs.GetFloat("m3_expertise").ToString());
		
		Debug.Log ("UPDATE DATA 1");
		// The stat components are refreshed only after every PlayerPrefs write above has run.
		statTotalGame.GetComponent<p3_stats_totalplay>().updateTotalPlay();
		Debug.Log ("UPDATE DATA 2");
		statPlayWin.GetComponent<p3_stat_playwin>().updateTotalWin();
		Debug.Log ("UPDATE DATA 3");
		statPlayLoss.GetComponent<p3_stats_totalloss>().updateTotalLoss();
		Debug.Log ("UPDATE DATA 4");
		statBestScore.GetComponent<p3_stats_bestscore>().updateBestScore();
		Debug.Log ("UPDATE DATA 5");
		statExpertise.GetComponent<p3_stats_expertise>().updateExpertise();
		Debug.Log ("UPDATE DATA 5");
		statTurnAverage.GetComponent<p3_stat_turnaverage>().updateTurnAverage();
		Debug.Log ("UPDATE DATA COMPLETED");
		//display timer
		
		string strTime = timerObj.GetComponent<timer>().getTimerTime (); 
		Debug.Log("TIMER in game_end : " + strTime);
		 
		successTimerTxtObj.GetComponent<success_time>().setSuccessTime (strTime);
		// Target digits 1, 2 and 3 are shown on children 8, 9 and 10 of this object.
		setTargetNumber(mainGame.GetComponent<p3_main_game_play>().getTargetNumberDigits(1), 8);
		setTargetNumber(mainGame.GetComponent<p3_main_game_play>().getTargetNumberDigits(2), 9);
		setTargetNumber(mainGame.GetComponent<p3_main_game_play>().getTargetNumberDigits(3), 10);
	}


    /// <summary>
    /// Sets the sprite of child number digit to the image for value. Values outside 0 to 9 leave
    /// the sprite as it was, and digit must be a valid child index.
    /// </summary>
    public void setTargetNumber(int value,int digit)
    {
        if (value == 0)
        {
           this.gameObject.transform.GetChild(digit).GetComponent<SpriteRenderer>().sprite = no0;
        }
        else if (value == 1)
        {
			this.gameObject.transform.GetChild(digit).GetComponent<SpriteRenderer>().sprite = no1;
		}
        else if (value == 2)
        {
			this.gameObject.transform.GetChild(digit).GetComponent<SpriteRenderer>().sprite = no2;
        }
        else if (value == 3)
        {
			this.gameObject.transform.GetChild(digit).GetComponent<SpriteRenderer>().sprite = no3;
        }
        else if (value == 4)
        {
			this.gameObject.transform.GetChild(digit).GetComponent<SpriteRenderer>().sprite = no4;
        }
        else if (value == 5)
        {
            this.gameObject.transform.GetChild(digit).GetComponent<SpriteRenderer>().sprite = no5;
        }
        else if (value == 6)
        {
            this.gameObject.transform.GetChild(digit).GetComponent<SpriteRenderer>().sprite = no6;
        }
        else if (value == 7)
        {
            this.gameObject.transform.GetChild(digit).GetComponent<SpriteRenderer>().sprite = no7;
        }
        else if (value == 8)
        {
            this.gameObject.transform.GetChild(digit).GetComponent<SpriteRenderer>().sprite = no8;
        }
        else if (value == 9)
        {
            this.gameObject.transform.GetChild(digit).GetComponent<SpriteRenderer>().sprite = no9;
        }

	}
}
