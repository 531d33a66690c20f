using UnityEngine;

/// <summary>
/// Starts hidden; other scripts toggle the renderer later through setVisible and read it back with
/// getVisibility.
/// </summary>
public class not_in_mask : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		GetComponent<Renderer>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void setVisible(bool newSet) {
		GetComponent<Renderer>().enabled = newSet;
	}
	public bool getVisibility() {
		return GetComponent<Renderer>().enabled;
	}
}
