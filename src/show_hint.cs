/*
 * setImage picks the Turkish or the English hint sprite from the device's system language.
 * Releasing the mouse on this object deactivates the hint window found by tag at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class show_hint : MonoBehaviour {
	private GameObject mainGame;
	public GameObject HintWindow;
	private string lang;
	public Sprite hintTR;
	public Sprite hintENG;
	private SpriteRenderer spriteHint;

	// Use this for initialization
	void Start () {
		mainGame = GameObject.FindGameObjectWithTag ("mainGame");
		HintWindow = GameObject.FindGameObjectWithTag ("hint_window");
		spriteHint = gameObject.GetComponent<SpriteRenderer> ();

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void setImage()
	{		
		spriteHint = gameObject.GetComponent<SpriteRenderer> ();

		lang = Application.systemLanguage.ToString ();

		Debug.Log("SYSTEM LANGUAGE >>> " + lang);

		// Any other language, including an unknown one, gets the English sprite.
		if (lang == "Turkish") {
			spriteHint.sprite = hintTR;
		} else {
			spriteHint.sprite = hintENG;
		}
	}

	void OnMouseUp() {
		HintWindow.SetActive(false);
	}
}
