using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the saved mode 3 play count once at start; an unset key shows 0.
/// </summary>
public class m3_totalplay : MonoBehaviour {
	
	public Text UItxtBestScore;
	
	// Use this for initialization
	void Start () {
		int totalPlay = PlayerPrefs.GetInt("m3_numberOfTotalPlay");
		
		UItxtBestScore = GetComponent<Text>();
		UItxtBestScore.text = totalPlay.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
