using UnityEngine;

public class exit_game : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseUp() {
		// Returns to the main menu by scene name, which must match the build settings.
		Application.LoadLevel ("main_menu");
	}
}
