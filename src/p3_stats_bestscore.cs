/*
 * Shows the saved m3_bestScore in this object's Text component, once in Start and again each time
 * updateBestScore is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class p3_stats_bestscore : MonoBehaviour {
	
	private GameObject mainGame;
	
	public Text UItxtBestScore;
	
	// Use this for initialization
	void Start () {
		mainGame = GameObject.FindGameObjectWithTag("mainGame");
		
		int bestScore = PlayerPrefs.GetInt("m3_bestScore");
		
		UItxtBestScore = GetComponent<Text>();
		UItxtBestScore.text = bestScore.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void updateBestScore()
	{
		// Reads PlayerPrefs on every call instead of caching, so the text follows the last saved
		// value; a missing key shows 0.
		int bestScore = PlayerPrefs.GetInt("m3_bestScore");
		
		UItxtBestScore = GetComponent<Text>();
		UItxtBestScore.text = bestScore.ToString();
	}
}
