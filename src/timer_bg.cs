/*
 * Each frame, swaps a sprite to show how much of the 14-second timer-mode turn is left. It reads
 * timer_back's getTimerValue from the object tagged timerText.
 */
using UnityEngine;
using UnityEngine.UI;

//	Apply Chicken Run Timer
	
public class timer_bg : MonoBehaviour {
	
	public Sprite sp1;
	public Sprite sp2;
	
	public Sprite sTimer0;
	public Sprite sTimer1;
	public Sprite sTimer2;
	public Sprite sTimer3;
	public Sprite sTimer4;
	public Sprite sTimer5;
	public Sprite sTimer6;
	public Sprite sTimer7;
	public Sprite sTimer8;
	public Sprite sTimer9;
	public Sprite sTimer10;
	public Sprite sTimer11;
	public Sprite sTimer12;
	public Sprite sTimer13;
	SpriteRenderer sr;
	
	//timer variable.
	private GameObject timerback;private float timer;
	
	// Use this for initialization
	void Start () {
		sr = this.gameObject.GetComponent<SpriteRenderer>();
		// Shows sTimer1 until the first Update runs.
		sr.sprite = sTimer1;
		
		// timer_back must be on the object tagged timerText, or Update throws.
		timerback = GameObject.FindWithTag ("timerText");
	}
	
	// Update is called once per frame
	void Update () {
		// The whole seconds left choose the sprite, with the numbering running backwards: 13 shows
		// sTimer0, 9.6 truncates to 9 and shows sTimer4, and 0 shows sTimer13. A full 14 wraps to
		// 0 through the % 14.
		timer=timerback.GetComponent<timer_back>().getTimerValue();

		if ((int)timer%14==13) {
			sr.sprite = sTimer0;
				} else if ((int)timer%14==12) {
			sr.sprite = sTimer1;
				} else if ((int)timer%14==11) {
			sr.sprite = sTimer2;
				} else if ((int)timer%14==10) {
			sr.sprite = sTimer3;
				} else if ((int)timer%14==9) {
			sr.sprite = sTimer4;
				} else if ((int)timer%14==8) {
			sr.sprite = sTimer5;
				} else if ((int)timer%14==7) {
			sr.sprite = sTimer6;
				} else if ((int)timer%14==6) {
			sr.sprite = sTimer7;
				} else if ((int)timer%14==5) {
			sr.sprite = sTimer8;
				} else if ((int)timer%14==4) {
			sr.sprite = sTimer9;
				} else if ((int)timer%14==3) {
			sr.sprite = sTimer10;
				} else if ((int)timer%14==2) {
			sr.sprite = sTimer11;
				} else if ((int)timer%14==1) {
			sr.sprite = sTimer12;
				} else if ((int)timer%14==0) {
			sr.sprite = sTimer13;
		}
	}
}
