using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Owns the error popup; looks it up by tag and hides it on Start.
/// </summary>
public class errorHandling : MonoBehaviour {

	public GameObject ErrorWindow;
	private GameObject mainGame;

	// Use this for initialization
	void Start () {

		ErrorWindow = GameObject.FindGameObjectWithTag ("ErrorWindow");
		mainGame = GameObject.FindGameObjectWithTag ("mainGame");

		// Hidden at startup; errorClose hides it again after it is shown.
		ErrorWindow.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Only the first errorText found among the children gets the message.
	/// </summary>
	public void setErrorText(int errorType)
	{
		GetComponentInChildren<errorText> ().setErrorTxt (errorType);
	}
}
