using UnityEngine;
using UnityEngine.UI;

//	Class - timer
public class timer : MonoBehaviour {
		
	public Text UItxtTimer;
	public float seconds;
	public float minutes;
		
	void Start () {
				
		UItxtTimer = GetComponent<Text> ();
	}

	//	Timer starts for the first target mode[Mode1]
	void Update ()
	{
		// Counts up from scene load. Minutes and seconds hold whole numbers, so the score uses
		// truncated seconds.
		minutes = (int)(Time.timeSinceLevelLoad / 60);
		seconds = (int)(Time.timeSinceLevelLoad % 60);
		UItxtTimer.text = minutes.ToString ("00") + ":" + seconds.ToString ("00");         
	}
		
	//	get time score for the target mode[Mode1]
	public int getScoreFromTime() {
		
		int timescore;
		float totalsecs = minutes*60+seconds;
		// The score falls as time grows: 80 seconds gives 20000 / 80 = 250.
		timescore = (int)(20000 / totalsecs);
			
		
		//--------------------------------------------------------------
		//UPDATE ACHIEVEMENT PROGRESS - fast & fastest - GPGS
		//ONLY CHECK TO UPDATE THE PROGRESS
		if (Social.localUser.authenticated) {
			if (PlayerPrefs.GetInt ("p_m1_ach_fast") != 1) {
				// Fast covers 31 to 59 whole seconds and fastest covers 1 to 30. Each flag is set
				// only after a successful report.
				if ((int)totalsecs < 60 && (int)totalsecs > 30) {
					
					Social.ReportProgress (plus4_scoreboard1.achievement_fast_player, 100.0f, (bool success) => {
						
						if (success) {
							
							PlayerPrefs.SetInt ("p_m1_ach_fast", 1);
							
						}
					});
				}
				
			}
			
			
			//BUG FIX - 1/7/2017 - INCREASE FROM 20 SEC TO 31 SEC          
			if (PlayerPrefs.GetInt ("p_m1_ach_fastest") != 1) {
				if ((int)totalsecs < 31 && (int)totalsecs > 0) {
					Social.ReportProgress (plus4_scoreboard1.achievement_fastest_player, 100.0f, (bool success) => {
						if (success) {
							
							PlayerPrefs.SetInt ("p_m1_ach_fastest", 1);
						}
					});
				}
				
			}
		}
		//---------------------------------------------------------------------------
		
		
		
		Debug.Log ("CONVERT SEC >> " + totalsecs);
		Debug.Log ("PRE-TIMER SCORE >> " + timescore);
		return timescore;
	}
		
	public string getTimerTime() {
		Debug.Log ("TIMER : " + UItxtTimer.text);
		// Returns the text last drawn by Update, in mm:ss form.
		return UItxtTimer.text;
		
	}
}
