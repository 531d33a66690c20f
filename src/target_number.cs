using UnityEngine;

/// <summary>
/// Holds no behaviour; the target digits are set by game_end on its child sprites.
/// </summary>
public class target_number : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
