using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the saved mode 2 win count; an unset key shows 0.
/// </summary>
public class m2_totalwin : MonoBehaviour {

	public Text UItxtBestScore;

	// Use this for initialization
	void Start () {
		int totalWin = PlayerPrefs.GetInt("m2_gameWin");

		UItxtBestScore = GetComponent<Text>();
		UItxtBestScore.text = totalWin.ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
