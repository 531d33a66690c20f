/*
 * Close button for an error popup: pressing it shows the pressed sprite; releasing it restores the
 * normal sprite and hides the assigned error window.
 */
using UnityEngine;

public class errorClose : MonoBehaviour {

	public Sprite closeError;
	public Sprite closeErrorClicked;
	private SpriteRenderer spriteCloseError;
	private GameObject mainGame;

	public GameObject ErrorWindow;

	// Use this for initialization
	void Start () 
	{
		mainGame = GameObject.FindGameObjectWithTag ("mainGame");
		spriteCloseError = gameObject.GetComponent<SpriteRenderer> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseUp()
	{
		// Reset first so the sprite is normal when the window reopens.
		spriteCloseError.sprite = closeError;
		ErrorWindow.SetActive(false);
		
	}
	void OnMouseDown()
	{
		spriteCloseError.sprite = closeErrorClicked;
		Debug.Log ("BUTTON CLICKED !!!");
	}

}
