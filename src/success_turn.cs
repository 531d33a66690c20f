using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Label for the number of turns taken, which is already one-based when passed in.
/// </summary>
public class success_turn : MonoBehaviour {

	private GameObject mainGame;
	public Text UItxtSuccessTurn;

	// Use this for initialization
	void Start () {
		mainGame = GameObject.FindGameObjectWithTag("mainGame");
		
		UItxtSuccessTurn = GetComponent <Text> ();
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void setSuccessTurn(string turn)
	{
		UItxtSuccessTurn.text = turn;
	}
}
