using UnityEngine;

/// <summary>
/// Hides the rate prompt for now; it can come back after a later win.
/// </summary>
public class ratelater : MonoBehaviour {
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
		rateAppObj_text.SetActive (false);
		rateAppObj_now.SetActive (false);
		rateAppObj_later.SetActive (false);
		rateAppObj_never.SetActive (false);
	}
}
