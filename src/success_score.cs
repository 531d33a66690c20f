using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Label for the final score; the game end sets its text as a string.
/// </summary>
public class success_score : MonoBehaviour {

	private GameObject mainGame;
	public Text UItxtSuccessScore;


	// Use this for initialization
	void Start () {
		mainGame = GameObject.FindGameObjectWithTag("mainGame");

		UItxtSuccessScore = GetComponent <Text> ();

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void setSuccessScore(string score)
	{
		UItxtSuccessScore.text = score;
	}

}
