/*
 * Loads the main_menu scene when Escape is held or this object is clicked.
 */
using UnityEngine;

public class exit_from_stat : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void Update () {

		if(Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel ("main_menu");
		}
		
	}

	void OnMouseUp()
	{
		Application.LoadLevel ("main_menu");
	}
}
