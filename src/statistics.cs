/*
 * Each click on this object moves it between its starting position and a point 2.1 units lower,
 * toggling on every mouse release.
 */
using UnityEngine;

public class statistics : MonoBehaviour {

	private Vector3 orgPosition;
	private Vector3 newPosition;
	private bool clicked;
	private GameObject mainGame;

	// Use this for initialization
	void Start () {
		mainGame = GameObject.FindGameObjectWithTag("mainGame");
		// The starting position is captured only once, so any move made elsewhere after Start is
		// undone by the next return click.
		orgPosition = this.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseUp()
	{
		Debug.Log ("STATS CLICKED");
		Debug.Log ("VALUE : " + clicked.ToString ());

		// clicked starts false, so the first click moves the object down and the second click puts
		// it back.
		if (clicked == false) {
			newPosition.x = orgPosition.x;
			newPosition.z = orgPosition.z;
			newPosition.y = orgPosition.y - 2.1f;
			
			this.transform.position = newPosition;
			
			clicked = true;
		} else {
			this.transform.position = orgPosition;
			clicked = false;
		}
	}
}
