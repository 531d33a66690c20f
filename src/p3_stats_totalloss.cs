/*
 * Shows the saved m3_gameLoss count in this object's Text component, once in Start and again each
 * time updateTotalLoss is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class p3_stats_totalloss : MonoBehaviour {
	
	private GameObject mainGame;
	
	public Text UItxtPlayLoss;
	
	// Use this for initialization
	void Start () {
		mainGame = GameObject.FindGameObjectWithTag("mainGame");
		
		int totalLoss = PlayerPrefs.GetInt("m3_gameLoss");
		
		UItxtPlayLoss = GetComponent<Text>();
		UItxtPlayLoss.text = totalLoss.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void updateTotalLoss()
	{
		// Reads PlayerPrefs on every call instead of caching, so the text follows the last saved
		// value; a missing key shows 0.
		int totalLoss = PlayerPrefs.GetInt("m3_gameLoss");
		
		UItxtPlayLoss = GetComponent<Text>();
		UItxtPlayLoss.text = totalLoss.ToString();
	}
}
