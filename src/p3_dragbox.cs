using UnityEngine;

/// <summary>
/// A digit cube of the three-digit mode: a drag drops it into one of three slots and a quick tap
/// marks it with its exclusion marker; its digit is the fifth character of its tag.
/// </summary>
public class p3_dragbox : MonoBehaviour {

	private Vector3 OriginalPosition;
	// Distance from the camera passed as z to ScreenToWorldPoint.
	private float distance = 9f;
	private bool cubeOptionState;
	private bool timeState;
	private GameObject mainGame;
	private p3_main_game_play game;
	private GameObject slot1, slot2, slot3;
	private Vector3 slot1Pos, slot2Pos, slot3Pos;
	private float t0;
	private string thisCube;

	// Use this for initialization
	void Start () {
		OriginalPosition = transform.position;

		slot1 = GameObject.FindGameObjectWithTag("slot1");
		slot1Pos = slot1.transform.position;
		slot2 = GameObject.FindGameObjectWithTag("slot2");
		slot2Pos = slot2.transform.position;
		slot3 = GameObject.FindGameObjectWithTag("slot3");
		slot3Pos = slot3.transform.position;
	}

	void OnMouseDrag() {
		// t0 marks the first drag frame of a press; release resets timeState.
		if (!timeState) {
			t0 = Time.time;
			timeState = true;
		}

		// Within the first 0.1 s the cube does not move, so a quick tap leaves it where it is.
		if (Time.time - t0 > 0.1f) {
			GetComponentInChildren<cube_not_in> ().setVisible(false);
			cubeOptionState = false;

			Vector3 touchPosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
			transform.position = Camera.main.ScreenToWorldPoint(touchPosition);
		}
	}

	void OnMouseUp() {
		thisCube = transform.tag.Substring(4, 1);
		mainGame = GameObject.FindWithTag("mainGame");
		game = mainGame.GetComponent<p3_main_game_play>();

		Debug.Log ("Time.time:" + Time.time.ToString () + " ,our time: " + t0.ToString ());
		if (Time.time - t0 <= 0.1f) {
			Debug.Log ("ENTER SHORT CLICK!!!!");
			// The marker toggles only for a cube at home; a tapped cube in a slot goes home.
			if (transform.position == OriginalPosition) {
				cubeOptionState = !cubeOptionState;
				GetComponentInChildren<cube_not_in> ().setVisible (cubeOptionState);
			} else {
				GetComponentInChildren<cube_not_in> ().setVisible (false);
			}
			transform.position = OriginalPosition;
			freeOwnSlot();
		} else {
			Debug.Log ("ENTER LONG CLICK!!!!");
			bool slot1col = false, slot2col = false, slot3col = false;

			// The cube's own collider is among the hits.
			BoxCollider2D boxCollider = GetComponent<BoxCollider2D>();
			foreach (Collider2D collider in Physics2D.OverlapAreaAll(boxCollider.bounds.min, boxCollider.bounds.max)) {
				slot1col |= collider.tag == "slot1";
				slot2col |= collider.tag == "slot2";
				slot3col |= collider.tag == "slot3";
			}

			// The snapshot is taken before this cube's own slot is freed, so dropping a cube back
			// onto the slot it came from sends it home.
			bool stateSlot1Local = game.getStateSlot1 ();
			bool stateSlot2Local = game.getStateSlot2 ();
			bool stateSlot3Local = game.getStateSlot3 ();
			freeOwnSlot();

			// With several free slots overlapped, the lowest-numbered one wins; slot 1 refuses 0.
			if (!stateSlot1Local && slot1col) {
				if (int.Parse (thisCube) > 0) {
					putInSlot (1, slot1Pos);
				} else {
					transform.position = OriginalPosition;
				}
			} else if (!stateSlot2Local && slot2col) {
				putInSlot (2, slot2Pos);
			} else if (!stateSlot3Local && slot3col) {
				putInSlot (3, slot3Pos);
			} else {
				transform.position = OriginalPosition;
				// free any slot that is marked as taken and holds this cube's value
				for (int slot = 1; slot <= 3; slot++) {
					if (getStateSlot (slot) && game.getValueSlot (slot).ToString () == thisCube) {
						setStateSlot (slot, false);
						game.setValueSlot (slot, 0);
						GetComponentInChildren<cube_not_in> ().setVisible (false);
						cubeOptionState = false;
					}
				}
			}
			Debug.Log ("FINAL NUMBER = " + game.getEstimationNumber ());
		}
		t0 = 0f;
		timeState = false;
	}

	/// <summary>
	/// Frees the first slot holding this cube's digit. Empty slots hold 0 too, so the 0 cube only
	/// frees a slot flagged as taken.
	/// </summary>
	private void freeOwnSlot() {
		for (int slot = 1; slot <= 3; slot++) {
			if (game.getValueSlot (slot).ToString () == thisCube && (thisCube != "0" || getStateSlot (slot))) {
				setStateSlot (slot, false);
				game.setValueSlot (slot, 0);
				return;
			}
		}
	}

	private void putInSlot(int slot, Vector3 slotPos) {
		slotPos.z = -2;
		transform.position = slotPos;
		setStateSlot (slot, true);
		game.setValueSlot (slot, int.Parse (thisCube));
		Debug.Log ("stateSlot" + slot + " NEW = true, this OBJECT is " + transform.tag);
	}

	private bool getStateSlot(int slot) {
		if (slot == 1) {
			return game.getStateSlot1 ();
		} else if (slot == 2) {
			return game.getStateSlot2 ();
		}
		return game.getStateSlot3 ();
	}

	private void setStateSlot(int slot, bool state) {
		if (slot == 1) {
			game.setStateSlot1 (state);
		} else if (slot == 2) {
			game.setStateSlot2 (state);
		} else {
			game.setStateSlot3 (state);
		}
	}

	/// <summary>
	/// Returns the cube home and resets the tap timer; slot state and the marker are left for the
	/// caller.
	/// </summary>
	public void clearToPostion()
	{
		transform.position = OriginalPosition;
		t0 = 0f;
		timeState = false;
	}
}
