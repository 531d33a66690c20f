/*
 * Pressing the button shows its pressed sprite and resets all ten draggable cubes, tagged cube0 to
 * cube9, and then the main game's slots; releasing it restores the normal sprite. Every object is
 * looked up once in Start, so each one must exist and carry its tag when the scene starts.
 */
using UnityEngine;

public class p3_clear_estimation : MonoBehaviour
{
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
	void Start()
	{
		clr = gameObject.GetComponent<SpriteRenderer>();
		clr.sprite = clr1;
		// FindWithTag returns just one object per tag, so each tag should be on exactly one
		// object.
		mainGame = GameObject.FindWithTag ("mainGame");
		dragBox0 = GameObject.FindWithTag ("cube0");
		dragBox1 = GameObject.FindWithTag ("cube1");
		dragBox2 = GameObject.FindWithTag ("cube2");
		dragBox3 = GameObject.FindWithTag ("cube3");
		dragBox4 = GameObject.FindWithTag ("cube4");
		dragBox5 = GameObject.FindWithTag ("cube5");
		dragBox6 = GameObject.FindWithTag ("cube6");
		dragBox7 = GameObject.FindWithTag ("cube7");
		dragBox8 = GameObject.FindWithTag ("cube8");
		dragBox9 = GameObject.FindWithTag ("cube9");
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
	
	void OnMouseUp()
	{
		clr.sprite = clr1;
	}
	
	void OnMouseDown()
	{
		clr.sprite = clr2;
		// Each cube is reset through its p3_dragbox component, which must be attached to the
		// tagged object.
		dragBox0.GetComponent<p3_dragbox>().clearToPostion ();
		dragBox1.GetComponent<p3_dragbox>().clearToPostion ();
		dragBox2.GetComponent<p3_dragbox>().clearToPostion ();
		dragBox3.GetComponent<p3_dragbox>().clearToPostion ();
		dragBox4.GetComponent<p3_dragbox>().clearToPostion ();
		dragBox5.GetComponent<p3_dragbox>().clearToPostion ();
		dragBox6.GetComponent<p3_dragbox>().clearToPostion ();
		dragBox7.GetComponent<p3_dragbox>().clearToPostion ();
		dragBox8.GetComponent<p3_dragbox>().clearToPostion ();
		dragBox9.GetComponent<p3_dragbox>().clearToPostion ();
		// The slots are cleared last, after every cube has been reset, through the
		// p3_main_game_play component on the mainGame object.
		mainGame.GetComponent<p3_main_game_play>().clearSlots ();
	}
}
