using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the saved mode 1 play count; an unset key shows 0.
/// </summary>
public class m1_totalplay : MonoBehaviour {

	public Text UItxtBestScore;

	// Use this for initialization
	void Start () {
		int totalPlay = PlayerPrefs.GetInt("m1_numberOfTotalPlay");

		UItxtBestScore = GetComponent<Text>();
		UItxtBestScore.text = totalPlay.ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
