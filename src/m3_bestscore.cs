using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the saved mode 3 best score; an unset key shows 0.
/// </summary>
public class m3_bestscore : MonoBehaviour {
	
	public Text UItxtBestScore;
	
	// Use this for initialization
	void Start () {
		int bestScore = PlayerPrefs.GetInt("m3_bestScore");
		
		UItxtBestScore = GetComponent<Text>();
		UItxtBestScore.text = bestScore.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
