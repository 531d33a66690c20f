/*
 * Shows the saved m3_turnAverage in this object's Text component, once in Start and again each
 * time updateTurnAverage is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class p3_stat_turnaverage : MonoBehaviour {
	
	private GameObject mainGame;
	
	public Text UItxtTurnAverage;
	
	// Use this for initialization
	void Start () {
		mainGame = GameObject.FindGameObjectWithTag("mainGame");
		
		float turnAverage = PlayerPrefs.GetFloat("m3_turnAverage");
		

		
		UItxtTurnAverage = GetComponent<Text>();
		// The "0.00" format keeps two decimals, so 3.456 shows as 3.46 and a missing key as 0.00.
		UItxtTurnAverage.text = turnAverage.ToString("0.00");
	}
	
	public void updateTurnAverage()
	{
		float turnAverage = PlayerPrefs.GetFloat("m3_turnAverage");
		
		UItxtTurnAverage = GetComponent<Text>();
		UItxtTurnAverage.text = turnAverage.ToString("0.00");
	}
}
