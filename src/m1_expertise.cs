using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows mode 1 expertise truncated and prefixed by a percent sign, so 87.9 shows as %87.
/// </summary>
public class m1_expertise : MonoBehaviour {
	
	public Text UItxtBestScore;
	
	// Use this for initialization
	void Start () {
		int expertise = (int)PlayerPrefs.GetFloat("m1_expertise");
		
		UItxtBestScore = GetComponent<Text>();
		UItxtBestScore.text = "%" + expertise.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
