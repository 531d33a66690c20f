/*
 * Shows the final game time: setSuccessTime replaces the attached UI Text's content with the given
 * string and logs the old and new values.
 */
using UnityEngine;
using UnityEngine.UI;

public class success_time : MonoBehaviour {

	private GameObject mainGame;
	public Text UItxtSuccessTime;

	// Use this for initialization
	void Start () {
		mainGame = GameObject.FindGameObjectWithTag("mainGame");
		
		UItxtSuccessTime = GetComponent <Text> ();
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void setSuccessTime(string endTime)
	{
		Debug.Log("FINAL TIMGE : " + endTime);
		Debug.Log ("OLD TIME TEXT: " + UItxtSuccessTime.text);

		UItxtSuccessTime.text = endTime;
	}

}
