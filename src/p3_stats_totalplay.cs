/*
 * Shows the saved m3_numberOfTotalPlay count in this object's Text component, once in Start and
 * again each time updateTotalPlay is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class p3_stats_totalplay : MonoBehaviour {
	
	private GameObject mainGame;
	
	public Text UItxtTotalPlay;
	
	// Use this for initialization
	void Start () {
		mainGame = GameObject.FindGameObjectWithTag("mainGame");
		
		int totalPlay = PlayerPrefs.GetInt("m3_numberOfTotalPlay");
		
		UItxtTotalPlay = GetComponent<Text>();
		UItxtTotalPlay.text = totalPlay.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void updateTotalPlay()
	{
		// Reads PlayerPrefs on every call instead of caching, so the text follows the last saved
		// value; a missing key shows 0.
		int totalPlay = PlayerPrefs.GetInt("m3_numberOfTotalPlay");
		
		UItxtTotalPlay = GetComponent<Text>();
		UItxtTotalPlay.text = totalPlay.ToString();
	}
}
