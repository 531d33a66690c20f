/*
 * Shows the saved m3_expertise value in this object's Text component, once in Start and again each
 * time updateExpertise is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class p3_stats_expertise : MonoBehaviour {
	
	private GameObject mainGame;
	
	public Text UItxtExpertise;
	
	// Use this for initialization
	void Start () {
		mainGame = GameObject.FindGameObjectWithTag("mainGame");
		
		// The value is stored as a float, and the int cast drops the fraction, so 87.9 shows as 87
		// with no percent sign.
		int gameExpertise = (int)PlayerPrefs.GetFloat("m3_expertise");
		
		UItxtExpertise = GetComponent<Text>();
		UItxtExpertise.text = gameExpertise.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void updateExpertise()
	{
		int gameExpertise = (int)PlayerPrefs.GetFloat("m3_expertise");
		
		UItxtExpertise = GetComponent<Text>();
		UItxtExpertise.text = gameExpertise.ToString();
	}
}
