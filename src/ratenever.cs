using UnityEngine;

/// <summary>
/// Stores the rated flag so the end screen never shows the prompt again, then hides it.
/// </summary>
public class ratenever : MonoBehaviour {
	public GameObject rateAppObj_text;
	public GameObject rateAppObj_now;
	public GameObject rateAppObj_later;
	public GameObject rateAppObj_never;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown() {
		PlayerPrefs.SetInt ("m1_gameRated", 1);
		rateAppObj_text.SetActive (false);
		rateAppObj_now.SetActive (false);
		rateAppObj_later.SetActive (false);
		rateAppObj_never.SetActive (false);
	}
}
