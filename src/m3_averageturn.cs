using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the mode 3 average turns with two decimals; an unset key shows 0.00.
/// </summary>
public class m3_averageturn : MonoBehaviour {
	
	public Text UItxtBestScore;
	
	// Use this for initialization
	void Start () {
		float turnAverage = PlayerPrefs.GetFloat("m3_turnAverage");

		UItxtBestScore = GetComponent<Text>();
		UItxtBestScore.text = turnAverage.ToString("0.00");
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
