using UnityEngine;

public class p3_restart_game : MonoBehaviour
{
	private GameObject mainGame;

	// Use this for initialization
	void Start()
	{
		mainGame = GameObject.FindGameObjectWithTag("mainGame");
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
		
	void OnMouseUp()
	{
		// An ad is shown when the total play count is a multiple of 3. This count includes the
		// round that just ended.
		if (PlayerPrefs.GetInt("m3_numberOfTotalPlay") % 3 == 0)
		{
			mainGame.GetComponent<p3_main_game_play>().showAd();
		}
		// Reloading the scene resets the game state for the new round.
		Application.LoadLevel ("game_play_plus3"); 
	}
}
