using UnityEngine;

public class ratenow : MonoBehaviour {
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
	
	/// <summary>
	/// Opens the store page, then marks the app as rated so the prompt stops appearing.
	/// </summary>
	void OnMouseDown() {
		//for android
		Application.OpenURL("market://details?id=com.velvidor.plus4"); 

		PlayerPrefs.SetInt ("m1_gameRated", 1);
		rateAppObj_text.SetActive (false);
		rateAppObj_now.SetActive (false);
		rateAppObj_later.SetActive (false);
		rateAppObj_never.SetActive (false);
	}
}
