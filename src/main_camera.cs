using UnityEngine;

/// <summary>
/// Camera behaviour with empty Start and Update.
/// </summary>
public class main_camera : MonoBehaviour {
	
	
	
	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
	}
}
