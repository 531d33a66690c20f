/*
 * Maps an error code to the message shown in the attached UI Text: codes 1 and 2 have fixed
 * messages, and any other value shows a generic one.
 */
using UnityEngine;
using UnityEngine.UI;

public class errorText : MonoBehaviour {

	private GameObject mainGame;
	public Text errorTxt;

	// Use this for initialization
	void Start () {
		mainGame = GameObject.FindGameObjectWithTag ("mainGame");
		errorTxt = GetComponent <Text> ();
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void setErrorTxt(int errType)
	{
		if (errType == 1) 
		{
			errorTxt.text = "ALREADY TRIED"; 
		}
		else if (errType == 2) 
		{
			errorTxt.text = "   EMPTY TRY";
		}
		else 
		{
			errorTxt.text = "UNKNOWN ERROR";
		}
	}
}
