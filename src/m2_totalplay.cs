using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the saved mode 2 play count; an unset key shows 0.
/// </summary>
public class m2_totalplay : MonoBehaviour {

	public Text UItxtBestScore;

	// Use this for initialization
	void Start () {
		int totalPlay = PlayerPrefs.GetInt("m2_numberOfTotalPlay");

		UItxtBestScore = GetComponent<Text>();
		UItxtBestScore.text = totalPlay.ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
