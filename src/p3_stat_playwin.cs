/*
 * Shows the saved m3_gameWin count in this object's Text component, once in Start and again each
 * time updateTotalWin is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class p3_stat_playwin : MonoBehaviour {
	
	private GameObject mainGame;
	
	public Text UItxtPlayWin;
	
	// Use this for initialization
	void Start () {
		mainGame = GameObject.FindGameObjectWithTag("mainGame");
		
		int totalWin = PlayerPrefs.GetInt("m3_gameWin");
		
		UItxtPlayWin = GetComponent<Text>();
		UItxtPlayWin.text = totalWin.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void updateTotalWin()
	{
		// Reads PlayerPrefs on every call instead of caching, so the text follows the last saved
		// value; a missing key shows 0.
		int totalWin = PlayerPrefs.GetInt("m3_gameWin");
		
		UItxtPlayWin = GetComponent<Text>();
		UItxtPlayWin.text = totalWin.ToString();
	}
}
