/*
 * Activates the Google Play Games platform and starts sign-in, quits on the Escape or Menu key,
 * and opens a store rating page when goToRate is called.
 */
using UnityEngine;
using GooglePlayGames;

public class main_menu : MonoBehaviour
{
	private GameObject googleStatusObject;

	// Use this for initialization
	void Start()
	{
		PlayGamesPlatform.Activate();
		// The sign-in result is only logged; nothing in this class waits on it.
		Social.localUser.Authenticate((bool success) => {
			Debug.Log ("GOOGLE PLAY GAMES SIGN-IN : " + success);
		});
	}
	
	// Update is called once per frame
	void Update()
	{
		if (Input.GetKey(KeyCode.Escape))
		{
			Application.Quit();
		}
		if (Input.GetKey(KeyCode.Menu))
		{
			Application.Quit();
		}
	}

	public void goToRate()
	{
		Application.OpenURL("market://details?id=com.velvidor.plus4");
	}
}
