/*
 * Acts as a clear button. Pressing it shows the pressed sprite, sends the cubes tagged cube0 to
 * cube9 back to their starting positions through clearToPostion, and has the mainGame object clear
 * its slots. Releasing it restores the normal sprite.
 */
using UnityEngine;

public class clear_estimation : MonoBehaviour {

	public Sprite clr1;
	public Sprite clr2;
	private SpriteRenderer clr;
	private GameObject mainGame;

	private GameObject dragBox0;
	private GameObject dragBox1;
	private GameObject dragBox2;
	private GameObject dragBox3;
	private GameObject dragBox4;
	private GameObject dragBox5;
	private GameObject dragBox6;
	private GameObject dragBox7;
	private GameObject dragBox8;
	private GameObject dragBox9;

	// Use this for initialization
	void Start () {
		clr = gameObject.GetComponent<SpriteRenderer>();
		clr.sprite = clr1;
		mainGame = GameObject.FindWithTag("mainGame");

		// The lookups happen only once, in Start, so objects tagged cube0 to cube9 and mainGame
		// must be in the scene when Start runs. A missing tag leaves its field null, and
		// OnMouseDown then fails when it reaches that field.
		dragBox0 = GameObject.FindWithTag("cube0");
		dragBox1 = GameObject.FindWithTag("cube1");
		dragBox2 = GameObject.FindWithTag("cube2");
		dragBox3 = GameObject.FindWithTag("cube3");
		dragBox4 = GameObject.FindWithTag("cube4");
		dragBox5 = GameObject.FindWithTag("cube5");
		dragBox6 = GameObject.FindWithTag("cube6");
		dragBox7 = GameObject.FindWithTag("cube7");
		dragBox8 = GameObject.FindWithTag("cube8");
		dragBox9 = GameObject.FindWithTag("cube9");
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseUp () {
		clr.sprite = clr1;

	}
	void OnMouseDown () {
		clr.sprite = clr2;
		dragBox0.GetComponent<dragbox>().clearToPostion();
		dragBox1.GetComponent<dragbox>().clearToPostion();
		dragBox2.GetComponent<dragbox>().clearToPostion();
		dragBox3.GetComponent<dragbox>().clearToPostion();
		dragBox4.GetComponent<dragbox>().clearToPostion();
		dragBox5.GetComponent<dragbox>().clearToPostion();
		dragBox6.GetComponent<dragbox>().clearToPostion();
		dragBox7.GetComponent<dragbox>().clearToPostion();
		dragBox8.GetComponent<dragbox>().clearToPostion();
		dragBox9.GetComponent<dragbox>().clearToPostion();
		mainGame.GetComponent<main_game_play>().clearSlots();

	}
}
