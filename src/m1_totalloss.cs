using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the saved mode 1 loss count; an unset key shows 0.
/// </summary>
public class m1_totalloss : MonoBehaviour {

	public Text UItxtBestScore;

	// Use this for initialization
	void Start () {
		int totalLoss = PlayerPrefs.GetInt("m1_gameLoss");
		
		UItxtBestScore = GetComponent<Text>();
		UItxtBestScore.text = totalLoss.ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
