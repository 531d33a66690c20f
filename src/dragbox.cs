/*
 * Makes a numbered cube that the player either taps or drags onto one of four slots, keeping the
 * slot state and values held by main_game_play in step. OnMouseDrag stamps when the press began
 * and, once it has lasted over 0.1 s, hides the child marker and moves the cube under the pointer.
 * OnMouseUp splits on that same 0.1 s: a short press toggles the marker and sends the cube home,
 * and a long one frees the slot the cube held and tries to place it in a free slot it overlaps.
 * The cube's digit is read from its tag on every release.
 */
using UnityEngine;

public class dragbox : MonoBehaviour {

	private float temps;
	private Vector3 OriginalPosition;
	private Vector3 CurrentPosition;
	/// <summary>
	/// Distance from the camera at which the dragged cube is placed; it becomes the z of the screen
	/// point given to ScreenToWorldPoint.
	/// </summary>
	private float distance = 9f;
	private bool dragStart;
	/// <summary>
	/// Whether a tap has shown the child cube_not_in marker; a drag past 0.1 s or a failed drop
	/// sets it back to false.
	/// </summary>
	private bool cubeOptionState; 
	/// <summary>
	/// timeState becomes true once t0 holds the start time of the current press; both are cleared
	/// on release and by clearToPostion.
	/// </summary>
	private bool timeState;
	/// <summary>
	/// Number of the slot, 1 to 4, that the cube was last dropped into; 0 until the first
	/// successful drop.
	/// </summary>
	private int cubeInBox;
	public GameObject mainGame;
	private bool stateSlot1Local;
	private bool stateSlot2Local;
	private bool stateSlot3Local;
	private bool stateSlot4Local;
	public GameObject slot1;
	public GameObject slot2;
	public GameObject slot3;
	public GameObject slot4;
	private Vector3 slot1Pos;
	private Vector3 slot2Pos;
	private Vector3 slot3Pos;
	private Vector3 slot4Pos;
	/// <summary>
	/// Snapshot of the four slot values, taken at the start of each release before any slot is
	/// freed.
	/// </summary>
	private int valSlot1;
	private int valSlot2;
	private int valSlot3;
	private int valSlot4;
	private float t0;
	private string thisCube;


	// Use this for initialization
	void Start () {
		// Taps, failed drops and clearToPostion return the cube to this starting position.
		OriginalPosition = transform.position;
		cubeInBox = 0;

		// Slots are found by tag, which replaces any inspector values, and their positions are
		// cached once, so a slot that moves later is not followed.
		slot1 = GameObject.FindGameObjectWithTag("slot1");
		slot1Pos = slot1.transform.position;
		slot2 = GameObject.FindGameObjectWithTag("slot2");
		slot2Pos = slot2.transform.position;
		slot3 = GameObject.FindGameObjectWithTag("slot3");
		slot3Pos = slot3.transform.position;
		slot4 = GameObject.FindGameObjectWithTag("slot4");
		slot4Pos = slot4.transform.position;

	}
	
	void OnMouseDrag() {

		CurrentPosition = transform.position;

		// OnMouseDrag runs every frame while the button stays down over the cube, so only its
		// first call in a press records t0.
		if (!timeState)
		{
			t0 =Time.time;
			timeState = true;
		}

		// For the first 0.1 s the cube stays still so that a tap can be told from a drag; after
		// that, each frame hides the marker and moves the cube.
		if (Time.time - t0 > 0.1f) {
			GetComponentInChildren<cube_not_in> ().setVisible(false);
			cubeOptionState = false;

			// With distance 9, the cube lands on the plane 9 units in front of the main camera,
			// under the pointer.
			Vector3 touchPosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);	// z is how for forward/backward from camera your object is
			transform.position = Camera.main.ScreenToWorldPoint(touchPosition);
		}
	}

	void OnMouseUp() {

		// The fifth character of the tag is the cube's digit; for example, tag cube7 gives "7".
		// The tag must have at least five characters.
		thisCube = transform.tag.Substring(4, 1);
		mainGame = GameObject.FindWithTag("mainGame");
		// Slot values are later compared as strings with thisCube, so a slot holding 7 matches
		// only the cube whose tag digit is 7.
		valSlot1 = mainGame.GetComponent<main_game_play>().getValueSlot(1);
		valSlot2 = mainGame.GetComponent<main_game_play>().getValueSlot(2);
		valSlot3 = mainGame.GetComponent<main_game_play>().getValueSlot(3);
		valSlot4 = mainGame.GetComponent<main_game_play>().getValueSlot(4);

		Debug.Log ("Time.time:" + Time.time.ToString () + " ,our time: " + t0.ToString ());
		// A press is short when at most 0.1 s has passed since t0. Only OnMouseDrag sets t0, so a
		// release with no drag frame measures from 0 and counts as long.
		if (Time.time - t0 <= 0.1f) {
			Debug.Log ("ENTER SHORT CLICK!!!!");
			// The marker toggles only while the cube is still at its start; a cube resting in a
			// slot just has its marker hidden before it goes home.
			if (transform.position == OriginalPosition) {
				if (!cubeOptionState) {
					GetComponentInChildren<cube_not_in> ().setVisible (true);
					cubeOptionState = true;
				} else {
					GetComponentInChildren<cube_not_in> ().setVisible (false);
					cubeOptionState = false;
				}
			} else {
				GetComponentInChildren<cube_not_in> ().setVisible (false);
			}
			transform.position = OriginalPosition;
			timeState = false;

			// Freed slots hold value 0, so for cube 0 the value alone would match every empty
			// slot. For example, if slot 1 is empty with value 0, it is skipped because it is not
			// marked taken, and a taken slot holding 0 is freed instead.
			if (thisCube == "0") {
				if (thisCube == valSlot1.ToString () && mainGame.GetComponent<main_game_play> ().getStateSlot1 ()) {
					mainGame.GetComponent<main_game_play> ().setStateSlot1 (false);
					mainGame.GetComponent<main_game_play>().setValueSlot(1,0);
				} else if (thisCube == valSlot2.ToString ()&& mainGame.GetComponent<main_game_play> ().getStateSlot2 ()) {
					mainGame.GetComponent<main_game_play> ().setStateSlot2 (false);
					mainGame.GetComponent<main_game_play>().setValueSlot(2,0);
				} else if (thisCube == valSlot3.ToString ()&& mainGame.GetComponent<main_game_play> ().getStateSlot3 ()) {
					mainGame.GetComponent<main_game_play> ().setStateSlot3 (false);
					mainGame.GetComponent<main_game_play>().setValueSlot(3,0);
				} else if (thisCube == valSlot4.ToString ()&& mainGame.GetComponent<main_game_play> ().getStateSlot4 ()) {
					Debug.Log ("SLOT 4 RESETLEME");
					mainGame.GetComponent<main_game_play> ().setStateSlot4 (false);
					mainGame.GetComponent<main_game_play>().setValueSlot(4,0);
				}
			} else {
				// Only the first slot, checked in order 1 to 4, whose value equals the digit is
				// freed.
				if (thisCube == valSlot1.ToString ()) {
					mainGame.GetComponent<main_game_play> ().setStateSlot1 (false);
					mainGame.GetComponent<main_game_play>().setValueSlot(1,0);
				} else if (thisCube == valSlot2.ToString ()) {
					mainGame.GetComponent<main_game_play> ().setStateSlot2 (false);
					mainGame.GetComponent<main_game_play>().setValueSlot(2,0);
				} else if (thisCube == valSlot3.ToString ()) {
					mainGame.GetComponent<main_game_play> ().setStateSlot3 (false);
					mainGame.GetComponent<main_game_play>().setValueSlot(3,0);
				} else if (thisCube == valSlot4.ToString ()) {
					Debug.Log ("SLOT 4 RESETLEME");
					mainGame.GetComponent<main_game_play> ().setStateSlot4 (false);
					mainGame.GetComponent<main_game_play>().setValueSlot(4,0);
				}
			}
		} else {
			Debug.Log ("ENTER LONG CLICK!!!!");
			string slot1col = string.Empty;
			string slot2col = string.Empty;
			string slot3col = string.Empty;
			string slot4col = string.Empty;
			string colliderTag = string.Empty;
			
			BoxCollider2D boxCollider = GetComponent<BoxCollider2D>();
			// The overlap area is the cube's own bounds, so the hits include the cube's own
			// collider; more than one hit means something else overlaps it.
			var hitColliders = Physics2D.OverlapAreaAll(boxCollider.bounds.min, boxCollider.bounds.max);
			if (hitColliders.Length > 1)
			{
				Debug.Log("Found " + (hitColliders.Length - 1) + " overlapping object(s)");
				
				foreach (Collider2D collider in hitColliders)
				{
					Debug.Log("COLLIDER is >> " + collider.tag);
					// Any tag containing slot is read, but only the exact tags slot1 to slot4 are
					// recorded. Several can be recorded when the cube covers more than one slot.
					if (collider.tag.Contains("slot"))
					{
						colliderTag = collider.tag;
						
						if (colliderTag == "slot1") {
							slot1col = colliderTag;
						} else if (colliderTag == "slot2") {
							slot2col = colliderTag;
						} else if (colliderTag == "slot3") {
							slot3col = colliderTag;
						} else if (colliderTag == "slot4") {
							slot4col = colliderTag;
						}
					}
				}
			}

			// States are read before the cube's own slot is freed below. So if the cube is dropped
			// back on the slot it already held, that slot is found taken, the cube goes home, and
			// the slot stays free.
			stateSlot1Local = mainGame.GetComponent<main_game_play> ().getStateSlot1 ();
			Debug.Log ("stateSlot1 OLD = " + stateSlot1Local);

			stateSlot2Local = mainGame.GetComponent<main_game_play> ().getStateSlot2 ();
			Debug.Log ("stateSlot2 OLD = " + stateSlot2Local);

			stateSlot3Local = mainGame.GetComponent<main_game_play> ().getStateSlot3 ();
			Debug.Log ("stateSlot3 OLD = " + stateSlot3Local);

			stateSlot4Local = mainGame.GetComponent<main_game_play> ().getStateSlot4 ();
			Debug.Log ("stateSlot4 OLD = " + stateSlot4Local);

			if (thisCube == "0") {
				if (thisCube == valSlot1.ToString () && mainGame.GetComponent<main_game_play> ().getStateSlot1 ()) {
					mainGame.GetComponent<main_game_play> ().setStateSlot1 (false);
					mainGame.GetComponent<main_game_play>().setValueSlot(1,0);
				} else if (thisCube == valSlot2.ToString ()&& mainGame.GetComponent<main_game_play> ().getStateSlot2 ()) {
					mainGame.GetComponent<main_game_play> ().setStateSlot2 (false);
					mainGame.GetComponent<main_game_play>().setValueSlot(2,0);
				} else if (thisCube == valSlot3.ToString ()&& mainGame.GetComponent<main_game_play> ().getStateSlot3 ()) {
					mainGame.GetComponent<main_game_play> ().setStateSlot3 (false);
					mainGame.GetComponent<main_game_play>().setValueSlot(3,0);
				} else if (thisCube == valSlot4.ToString ()&& mainGame.GetComponent<main_game_play> ().getStateSlot4 ()) {
					Debug.Log ("SLOT 4 RESETLEME");
					mainGame.GetComponent<main_game_play> ().setStateSlot4 (false);
					mainGame.GetComponent<main_game_play>().setValueSlot(4,0);
				}
			} else {
				if (thisCube == valSlot1.ToString ()) {
					mainGame.GetComponent<main_game_play> ().setStateSlot1 (false);
					mainGame.GetComponent<main_game_play>().setValueSlot(1,0);
				} else if (thisCube == valSlot2.ToString ()) {
					mainGame.GetComponent<main_game_play> ().setStateSlot2 (false);
					mainGame.GetComponent<main_game_play>().setValueSlot(2,0);
				} else if (thisCube == valSlot3.ToString ()) {
					mainGame.GetComponent<main_game_play> ().setStateSlot3 (false);
					mainGame.GetComponent<main_game_play>().setValueSlot(3,0);
				} else if (thisCube == valSlot4.ToString ()) {
					Debug.Log ("SLOT 4 RESETLEME");
					mainGame.GetComponent<main_game_play> ().setStateSlot4 (false);
					mainGame.GetComponent<main_game_play>().setValueSlot(4,0);
				}
			}

			 // Slots are tried in order 1 to 4, so if the cube covers two free slots, the
			 // lower-numbered one takes it.
			 if (!stateSlot1Local && slot1col == "slot1") {
				Debug.Log ("Slot1 Value = " + valSlot1.ToString() + ", thisCube = " + thisCube);
				// Slot 1 refuses cube 0, which goes home instead; its old slot was already freed
				// above.
				if (int.Parse (transform.tag.Substring (4, 1)) > 0) {
					// The slot's z is replaced by -2, so the placed cube sits at that fixed depth
					// rather than at the slot's own.
					slot1Pos.z = -2;
					transform.position = slot1Pos;
					cubeInBox = 1;
					mainGame.GetComponent<main_game_play> ().setStateSlot1 (true);
					stateSlot1Local = mainGame.GetComponent<main_game_play> ().getStateSlot1 ();
					Debug.Log ("stateSlot1 NEW = " + stateSlot1Local);
					Debug.Log ("this OBJECT is " + transform.tag);
					// The slot stores the cube's digit so that later releases can match it;
					// int.Parse throws if that character is not a digit.
					mainGame.GetComponent<main_game_play> ().setValueSlot (1, int.Parse (transform.tag.Substring (4, 1)));
				} else {
					transform.position = OriginalPosition;
				}
			} else if (!stateSlot2Local && slot2col == "slot2") {
				slot2Pos.z = -2;
				transform.position = slot2Pos;
				cubeInBox = 2;
				mainGame.GetComponent<main_game_play> ().setStateSlot2 (true);
				stateSlot2Local = mainGame.GetComponent<main_game_play> ().getStateSlot2 ();
				Debug.Log ("stateSlot2 NEW = " + stateSlot2Local);
				mainGame.GetComponent<main_game_play> ().setValueSlot (2, int.Parse (transform.tag.Substring (4, 1)));
				
			} else if (!stateSlot3Local && slot3col == "slot3") {
				slot3Pos.z = -2;
				transform.position = slot3Pos;
				cubeInBox = 3;
				mainGame.GetComponent<main_game_play> ().setStateSlot3 (true);
				stateSlot3Local = mainGame.GetComponent<main_game_play> ().getStateSlot3 ();
				stateSlot1Local = mainGame.GetComponent<main_game_play> ().getStateSlot1 ();
				stateSlot2Local = mainGame.GetComponent<main_game_play> ().getStateSlot2 ();
				stateSlot4Local = mainGame.GetComponent<main_game_play> ().getStateSlot4 ();
				Debug.Log ("stateSlot1 NO CHANGE = " + stateSlot1Local);
				Debug.Log ("stateSlot2 NO CHANGE = " + stateSlot2Local);
				Debug.Log ("stateSlot4 NO CHANGE = " + stateSlot4Local);
				Debug.Log ("stateSlot3 NEW = " + stateSlot3Local);
				mainGame.GetComponent<main_game_play> ().setValueSlot (3, int.Parse (transform.tag.Substring (4, 1)));
				
			} else if (!stateSlot4Local && slot4col == "slot4") {
				slot4Pos.z = -2;
				transform.position = slot4Pos;
				cubeInBox = 4;
				mainGame.GetComponent<main_game_play> ().setStateSlot4 (true);
				stateSlot1Local = mainGame.GetComponent<main_game_play> ().getStateSlot1 ();
				stateSlot2Local = mainGame.GetComponent<main_game_play> ().getStateSlot2 ();
				stateSlot3Local = mainGame.GetComponent<main_game_play> ().getStateSlot3 ();
				stateSlot4Local = mainGame.GetComponent<main_game_play> ().getStateSlot4 ();
				Debug.Log ("stateSlot1 NO CHANGE = " + stateSlot1Local);
				Debug.Log ("stateSlot2 NO CHANGE = " + stateSlot2Local);
				Debug.Log("stateSlot3 NO CHANGE = " + stateSlot3Local);
				Debug.Log ("stateSlot4 NEW = " + stateSlot4Local);
				mainGame.GetComponent<main_game_play> ().setValueSlot (4, int.Parse (transform.tag.Substring (4, 1)));
				
			} else {
				// No free slot was overlapped, so the cube goes home, and any taken slot still
				// holding its digit is freed with the marker hidden.
				transform.position = OriginalPosition;
				Debug.Log ("stateSlot1 FINAL BEFORE = " + stateSlot1Local);
				Debug.Log ("stateSlot2 FINAL BEFORE = " + stateSlot2Local);
				Debug.Log ("stateSlot3 FINAL BEFORE = " + stateSlot3Local);
				Debug.Log ("stateSlot4 FINAL BEFORE = " + stateSlot4Local);
				// free any slot that is marked as taken and holds this cube's value
				if (mainGame.GetComponent<main_game_play> ().getStateSlot1 ()) {
					if (mainGame.GetComponent<main_game_play> ().getValueSlot (1).ToString () == thisCube) {
						mainGame.GetComponent<main_game_play> ().setStateSlot1 (false);
						mainGame.GetComponent<main_game_play>().setValueSlot(1,0);
						GetComponentInChildren<cube_not_in> ().setVisible (false);
						cubeOptionState = false;
					}
				}
				if (mainGame.GetComponent<main_game_play> ().getStateSlot2 ()) {
					if (mainGame.GetComponent<main_game_play> ().getValueSlot (2).ToString () == thisCube) {
						mainGame.GetComponent<main_game_play> ().setStateSlot2 (false);
						mainGame.GetComponent<main_game_play>().setValueSlot(2,0);
						GetComponentInChildren<cube_not_in> ().setVisible (false);
						cubeOptionState = false;
					}
				}
				if (mainGame.GetComponent<main_game_play> ().getStateSlot3 ()) {
					if (mainGame.GetComponent<main_game_play> ().getValueSlot (3).ToString () == thisCube) {
						mainGame.GetComponent<main_game_play> ().setStateSlot3 (false);
						mainGame.GetComponent<main_game_play>().setValueSlot(3,0);
						GetComponentInChildren<cube_not_in> ().setVisible (false);
						cubeOptionState = false;
					}
				}
				if (mainGame.GetComponent<main_game_play> ().getStateSlot4 ()) {
					if (mainGame.GetComponent<main_game_play> ().getValueSlot (4).ToString () == thisCube) {
						mainGame.GetComponent<main_game_play> ().setStateSlot4 (false);
						mainGame.GetComponent<main_game_play>().setValueSlot(4,0);
						GetComponentInChildren<cube_not_in> ().setVisible (false);
						cubeOptionState = false;
					}
				}
				Debug.Log ("stateSlot1 FINAL AFTER = " + stateSlot1Local);
				Debug.Log ("stateSlot2 FINAL AFTER = " + stateSlot2Local);
				Debug.Log ("stateSlot3 FINAL AFTER = " + stateSlot3Local);
				Debug.Log ("stateSlot4 FINAL AFTER = " + stateSlot4Local);
			}
			
			Debug.Log("FINAL NUMBER = " + mainGame.GetComponent<main_game_play>().getEstimationNumber());
		}
		// Clearing the timer makes the next press take a fresh start time in OnMouseDrag.
		t0 = 0f;
		timeState = false;
	}

	/// <summary>
	/// Moves the cube home and resets the press timer but leaves the slot states, values and marker
	/// as they are; clear_estimation clears the slots separately through main_game_play.
	/// </summary>
	public void clearToPostion()
	{
		transform.position = OriginalPosition;
		t0 = 0f;
		timeState = false;
	}
}
