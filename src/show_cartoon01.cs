/*
 * Chooses a cartoon sprite from the stored m1 play count at start and hides the assigned cartoon
 * object on click.
 */
using UnityEngine;

public class show_cartoon01 : MonoBehaviour {
	public GameObject game_cartoon01;

	public Sprite cart1 ;
	public Sprite cart2 ;
	public Sprite cart3 ;
	public Sprite cart4 ;
	public Sprite cart5 ;

	private SpriteRenderer cartoon;

	// Use this for initialization
	void Start () {
		cartoon = gameObject.GetComponent<SpriteRenderer> ();

		int gameTurn; 

		if (PlayerPrefs.HasKey ("m1_numberOfTotalPlay")) {
			gameTurn = PlayerPrefs.GetInt ("m1_numberOfTotalPlay");
		}
		else {
			gameTurn = 0;
		}

		// Counts 1, 2 and 3 map to cart4, cart2 and cart3, and counts above 3 to cart5; a count of
		// 0 keeps whatever sprite the renderer already had.
		if (gameTurn == 1) {
			cartoon.sprite = cart4;
		} else if (gameTurn == 2) {
			cartoon.sprite = cart2;
		} else if (gameTurn == 3) {
			cartoon.sprite = cart3;
		} else if (gameTurn >3) {
			cartoon.sprite = cart5;
		}

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	void OnMouseDown() {
		game_cartoon01.SetActive(false);
	}
}
