using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the saved mode 1 best score; an unset key shows 0.
/// </summary>
public class m1_bestscore : MonoBehaviour {

	public Text UItxtBestScore;

	// Use this for initialization
	void Start () {
		int bestScore = PlayerPrefs.GetInt("m1_bestScore");

		UItxtBestScore = GetComponent<Text>();
		UItxtBestScore.text = bestScore.ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
