/*
 * Moves one digit cube by tap or drag, and keeps the four slot states and values stored in
 * main_game_play consistent with the cube's final place. OnMouseDrag records when a press began
 * and lets the cube follow the mouse only after 0.1 seconds. OnMouseUp uses the same start time to
 * tell a tap from a drop. A tap returns the cube home, frees any slot holding its digit and
 * toggles the cube_not_in child. A drop looks for slot colliders under the cube and takes the
 * first free one, or returns home. The digit is the fifth character of the cube's tag, and slot
 * bookkeeping relies on that digit alone.
 */
using UnityEngine;

public class dragbox02 : MonoBehaviour {
	
	float temps;
	private Vector3 OriginalPosition;
	private Vector3 CurrentPosition;
	private bool dragStart;
	/// <summary>
	/// Whether the cube_not_in child is shown. Taps flip it, and a drag or a clearing drop resets
	/// it to false.
	/// </summary>
	private bool cubeOptionState;
	/// <summary>
	/// Marks that t0 has been set for the current press. OnMouseUp clears it so each press is timed
	/// separately.
	/// </summary>
	private bool timeState;
	private int cubeInBox;
	
	public GameObject mainGame;
	
	private bool stateSlot1Local;
	private bool stateSlot2Local;
	private bool stateSlot3Local;
	private bool stateSlot4Local;
	
	/// <summary>
	/// Start replaces these with the objects tagged slot1 to slot4.
	/// </summary>
	public GameObject slot1;
	public GameObject slot2;
	public GameObject slot3;
	public GameObject slot4;
	
	
	/// <summary>
	/// Cached once in Start. Their z is set to -2 when a cube is placed there.
	/// </summary>
	private Vector3 slot1Pos;
	private Vector3 slot2Pos;
	private Vector3 slot3Pos;
	private Vector3 slot4Pos;
	
	
	
	/// <summary>
	/// When the current press began, or 0 between presses.
	/// </summary>
	private float t0;
	/// <summary>
	/// Depth in front of the camera at which the dragged cube is placed by ScreenToWorldPoint.
	/// </summary>
	private float distance = 9.0f;
	

	// Use this for initialization
	void Start () {
		// This starting position is the home used by every return in OnMouseUp and clearToPostion.
		OriginalPosition = transform.position;
		cubeInBox = 0;
				
		// Each tagged slot must be present when Start runs, since its transform is read
		// immediately.
		slot1 = GameObject.FindGameObjectWithTag("slot1");
		slot1Pos = slot1.transform.position;
		slot2 = GameObject.FindGameObjectWithTag("slot2");
		slot2Pos = slot2.transform.position;
		slot3 = GameObject.FindGameObjectWithTag("slot3");
		slot3Pos = slot3.transform.position;
		
		slot4 = GameObject.FindGameObjectWithTag("slot4"); 
		slot4Pos = slot4.transform.position;
		
	}
	
	void OnMouseDrag()
	{
		CurrentPosition = transform.position;
		// Held presses call OnMouseDrag every frame, so the start time is taken only once per
		// press.
		if(!timeState){
			t0 = Time.time;
			timeState = true;
		}
		// The cube stays put for the first 0.1 seconds. A press starting at 8.00 first moves the
		// cube on a frame after 8.10.
		if((Time.time - t0) > 0.1f){
			// Dragging hides the marker and clears its toggle.
			GetComponentInChildren<cube_not_in>().setVisible(false);
			cubeOptionState = false;
			Vector3 mousePosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
			transform.position = Camera.main.ScreenToWorldPoint(mousePosition);
		}
		
	}

	void OnMouseUp(){
		Debug.Log("Time.time:" + Time.time + " ,our time: " + t0);
		// Matches the OnMouseDrag threshold, so a press that never moved the cube is a tap.
		if((Time.time - t0) <= 0.1f){
			transform.position = OriginalPosition;
			timeState = false;
			// The cube goes home, so the slot that holds its digit is freed.
			mainGame = GameObject.FindWithTag("mainGame");
			// A slot remains taken only if it holds a different digit. With slot 4 taken and
			// holding 2, a cube whose digit is 2 frees slot 4, and the stored 2 stays.
			mainGame.GetComponent<main_game_play>().setStateSlot1(mainGame.GetComponent<main_game_play>().getStateSlot1() && mainGame.GetComponent<main_game_play>().getValueSlot(1) != int.Parse(tag.Substring(4,1)));
			mainGame.GetComponent<main_game_play>().setStateSlot2(mainGame.GetComponent<main_game_play>().getStateSlot2() && mainGame.GetComponent<main_game_play>().getValueSlot(2) != int.Parse(tag.Substring(4,1)));
			mainGame.GetComponent<main_game_play>().setStateSlot3(mainGame.GetComponent<main_game_play>().getStateSlot3() && mainGame.GetComponent<main_game_play>().getValueSlot(3) != int.Parse(tag.Substring(4,1)));
			mainGame.GetComponent<main_game_play>().setStateSlot4(mainGame.GetComponent<main_game_play>().getStateSlot4() && mainGame.GetComponent<main_game_play>().getValueSlot(4) != int.Parse(tag.Substring(4,1)));
			// The first tap shows the marker and a second hides it.
			if(!cubeOptionState){
				GetComponentInChildren<cube_not_in>().setVisible(true);
				cubeOptionState = true;
				Debug.Log("X Status ENABLED and time : " + t0);
			}else{
				GetComponentInChildren<cube_not_in>().setVisible(false);
				cubeOptionState = false;
				Debug.Log("X Status DISABLED and time : " + t0);
			}
		}else{
			string slot1Name = string.Empty;
			string slot2Name = string.Empty;
			string slot3Name = string.Empty;
			string slot4Name = string.Empty;
			string slotNameCollider = string.Empty;
			
			// Searching the cube's own bounds also returns the cube's collider, hence the minus
			// one in the logged count.
			BoxCollider2D boxCollider = GetComponent<BoxCollider2D>();
			Collider2D[] colliders = Physics2D.OverlapAreaAll(boxCollider.bounds.min, boxCollider.bounds.max);
			
			
			// If only the cube's collider is found, no slot name is set and the final else runs.
			if(colliders.Length > 1)
			{
				Debug.Log( string.Format("Found {0} overlapping object(s)", colliders.Length - 1) );
				foreach(Collider2D col in colliders){
					Debug.Log("COLLIDER is >> " + col.tag);
					// Only the exact tags slot1 to slot4 are recorded.
					if(col.tag.Contains("slot")){
						slotNameCollider = col.tag;
						if(slotNameCollider == "slot1"){
							slot1Name = slotNameCollider;
						}else if(slotNameCollider == "slot2"){
							slot2Name = slotNameCollider;
						}else if(slotNameCollider == "slot3"){
							slot3Name = slotNameCollider;
						}else if(slotNameCollider == "slot4"){
							slot4Name = slotNameCollider;
						}
					}
				}
			}
			
			
			// main_game_play on the object tagged mainGame holds the slot states and values shared
			// by all cubes.
			mainGame = GameObject.FindWithTag("mainGame"); 
			
			
			
			
			
			// Captured before any change, so the branch choice reflects the slots at the moment of
			// the drop.
			stateSlot1Local = mainGame.GetComponent<main_game_play>().getStateSlot1();
			
			Debug.Log("stateSlot1 OLD = " + stateSlot1Local);
			
			stateSlot2Local = mainGame.GetComponent<main_game_play>().getStateSlot2();
			
			Debug.Log("stateSlot2 OLD = " + stateSlot2Local);
			
			stateSlot3Local = mainGame.GetComponent<main_game_play>().getStateSlot3();
			
			Debug.Log("stateSlot3 OLD = " + stateSlot3Local);
			
			stateSlot4Local = mainGame.GetComponent<main_game_play>().getStateSlot4();
			
			Debug.Log("stateSlot4 OLD = " + stateSlot4Local);
			
			
			// The first free slot in order 1 to 4 under the cube is taken. A cube over a taken
			// slot 1 and a free slot 2 goes to slot 2.
			if(!stateSlot1Local && slot1Name == "slot1"){
				// A zero cube dropped on a free slot 1 goes home, and the slot it came from is freed.
				if(int.Parse(tag.Substring(4,1)) > 0){
					// Every placed cube gets z -2 whatever the slot's own z. The cached field
					// keeps the change.
					slot1Pos.z = -2.0f;
					transform.position = slot1Pos;
					cubeInBox = 1;
					
					// Placing a cube marks this slot as taken and frees only the slot that held this cube's digit.
					mainGame.GetComponent<main_game_play>().setStateSlot1(true);
					mainGame.GetComponent<main_game_play>().setStateSlot2(mainGame.GetComponent<main_game_play>().getStateSlot2() && mainGame.GetComponent<main_game_play>().getValueSlot(2) != int.Parse(tag.Substring(4,1)));
					mainGame.GetComponent<main_game_play>().setStateSlot3(mainGame.GetComponent<main_game_play>().getStateSlot3() && mainGame.GetComponent<main_game_play>().getValueSlot(3) != int.Parse(tag.Substring(4,1)));
					mainGame.GetComponent<main_game_play>().setStateSlot4(mainGame.GetComponent<main_game_play>().getStateSlot4() && mainGame.GetComponent<main_game_play>().getValueSlot(4) != int.Parse(tag.Substring(4,1)));
					
					stateSlot1Local = mainGame.GetComponent<main_game_play>().getStateSlot1();
					
					Debug.Log("stateSlot1 NEW = " + stateSlot1Local);
					
					Debug.Log("this OBJECT is " + tag);
					
					
					// The value is written after the other slots were cleared. Each clearing test
					// checks the state first, so values only count in taken slots.
					mainGame.GetComponent<main_game_play>().setValueSlot(1,int.Parse(tag.Substring(4,1)));
				}else{
					// Frees by state only, without zeroing stored values or touching the marker.
					transform.position = OriginalPosition;
					mainGame.GetComponent<main_game_play>().setStateSlot1(mainGame.GetComponent<main_game_play>().getStateSlot1() && mainGame.GetComponent<main_game_play>().getValueSlot(1) != int.Parse(tag.Substring(4,1)));
					mainGame.GetComponent<main_game_play>().setStateSlot2(mainGame.GetComponent<main_game_play>().getStateSlot2() && mainGame.GetComponent<main_game_play>().getValueSlot(2) != int.Parse(tag.Substring(4,1)));
					mainGame.GetComponent<main_game_play>().setStateSlot3(mainGame.GetComponent<main_game_play>().getStateSlot3() && mainGame.GetComponent<main_game_play>().getValueSlot(3) != int.Parse(tag.Substring(4,1)));
					mainGame.GetComponent<main_game_play>().setStateSlot4(mainGame.GetComponent<main_game_play>().getStateSlot4() && mainGame.GetComponent<main_game_play>().getValueSlot(4) != int.Parse(tag.Substring(4,1)));
				}
				
			}else if(!stateSlot2Local && slot2Name == "slot2"){
				// Only slot 1 refuses digit 0, so this slot takes any digit.
				slot2Pos.z = -2.0f;
				transform.position = slot2Pos;
				cubeInBox = 2;

				// Clearing slots that already hold this digit releases the one the cube was
				// dragged from, if any.
				mainGame.GetComponent<main_game_play>().setStateSlot1(mainGame.GetComponent<main_game_play>().getStateSlot1() && mainGame.GetComponent<main_game_play>().getValueSlot(1) != int.Parse(tag.Substring(4,1)));
				mainGame.GetComponent<main_game_play>().setStateSlot2(true);
				mainGame.GetComponent<main_game_play>().setStateSlot3(mainGame.GetComponent<main_game_play>().getStateSlot3() && mainGame.GetComponent<main_game_play>().getValueSlot(3) != int.Parse(tag.Substring(4,1)));
				mainGame.GetComponent<main_game_play>().setStateSlot4(mainGame.GetComponent<main_game_play>().getStateSlot4() && mainGame.GetComponent<main_game_play>().getValueSlot(4) != int.Parse(tag.Substring(4,1)));
				
				stateSlot2Local = mainGame.GetComponent<main_game_play>().getStateSlot2();
				
				Debug.Log("stateSlot2 NEW = " + stateSlot2Local);
				
				
				mainGame.GetComponent<main_game_play>().setValueSlot(2,int.Parse(tag.Substring(4,1)));
				
			}else if(!stateSlot3Local && slot3Name == "slot3"){
				slot3Pos.z = -2.0f;
				transform.position = slot3Pos;
				cubeInBox = 3;
				
				mainGame.GetComponent<main_game_play>().setStateSlot1(mainGame.GetComponent<main_game_play>().getStateSlot1() && mainGame.GetComponent<main_game_play>().getValueSlot(1) != int.Parse(tag.Substring(4,1)));
				mainGame.GetComponent<main_game_play>().setStateSlot2(mainGame.GetComponent<main_game_play>().getStateSlot2() && mainGame.GetComponent<main_game_play>().getValueSlot(2) != int.Parse(tag.Substring(4,1)));
				mainGame.GetComponent<main_game_play>().setStateSlot3(true);
				mainGame.GetComponent<main_game_play>().setStateSlot4(mainGame.GetComponent<main_game_play>().getStateSlot4() && mainGame.GetComponent<main_game_play>().getValueSlot(4) != int.Parse(tag.Substring(4,1)));
				
							
				stateSlot3Local = mainGame.GetComponent<main_game_play>().getStateSlot3();
				
				Debug.Log("stateSlot3 NEW = " + stateSlot3Local);
				

				mainGame.GetComponent<main_game_play>().setValueSlot(3,int.Parse(tag.Substring(4,1)));
				
			}else if(!stateSlot4Local && slot4Name == "slot4"){
				slot4Pos.z = -2.0f;
				transform.position = slot4Pos;
				cubeInBox = 4;
				
				mainGame.GetComponent<main_game_play>().setStateSlot1(mainGame.GetComponent<main_game_play>().getStateSlot1() && mainGame.GetComponent<main_game_play>().getValueSlot(1) != int.Parse(tag.Substring(4,1)));
				mainGame.GetComponent<main_game_play>().setStateSlot2(mainGame.GetComponent<main_game_play>().getStateSlot2() && mainGame.GetComponent<main_game_play>().getValueSlot(2) != int.Parse(tag.Substring(4,1)));
				mainGame.GetComponent<main_game_play>().setStateSlot3(mainGame.GetComponent<main_game_play>().getStateSlot3() && mainGame.GetComponent<main_game_play>().getValueSlot(3) != int.Parse(tag.Substring(4,1)));
				mainGame.GetComponent<main_game_play>().setStateSlot4(true);				
				
				
				stateSlot4Local = mainGame.GetComponent<main_game_play>().getStateSlot4();
				
				Debug.Log("stateSlot4 NEW = " + stateSlot4Local);
				

				mainGame.GetComponent<main_game_play>().setValueSlot(4,int.Parse(tag.Substring(4,1)));
				
			}else{
				// Runs when no free slot is under the cube, including a drop onto taken slots
				// only. The cube goes home.
				transform.position = OriginalPosition;
				
				
				// Logs the captured states, not the outcome of the clearing below.
				Debug.Log("stateSlot1 FINAL = " + stateSlot1Local);
				
				Debug.Log("stateSlot2 FINAL = " + stateSlot2Local);
				
				Debug.Log("stateSlot3 FINAL = " + stateSlot3Local);
				
				Debug.Log("stateSlot4 FINAL = " + stateSlot4Local);
				
				
				// The four checks run separately, so every taken slot holding this digit is freed
				// with value 0. The marker is hidden on each match.
				if(mainGame.GetComponent<main_game_play>().getStateSlot1() && mainGame.GetComponent<main_game_play>().getValueSlot(1) == int.Parse(tag.Substring(4,1))){
					mainGame.GetComponent<main_game_play>().setStateSlot1(false);
					mainGame.GetComponent<main_game_play>().setValueSlot(1,0);
					GetComponentInChildren<cube_not_in>().setVisible(false);
					cubeOptionState = false;
				}
				
				if(mainGame.GetComponent<main_game_play>().getStateSlot2() && mainGame.GetComponent<main_game_play>().getValueSlot(2) == int.Parse(tag.Substring(4,1))){
					mainGame.GetComponent<main_game_play>().setStateSlot2(false);
					mainGame.GetComponent<main_game_play>().setValueSlot(2,0);
					GetComponentInChildren<cube_not_in>().setVisible(false);
					cubeOptionState = false;
				}
				
				if(mainGame.GetComponent<main_game_play>().getStateSlot3() && mainGame.GetComponent<main_game_play>().getValueSlot(3) == int.Parse(tag.Substring(4,1))){
					mainGame.GetComponent<main_game_play>().setStateSlot3(false);
					mainGame.GetComponent<main_game_play>().setValueSlot(3,0);
					GetComponentInChildren<cube_not_in>().setVisible(false);
					cubeOptionState = false;
				}
				
				if(mainGame.GetComponent<main_game_play>().getStateSlot4() && mainGame.GetComponent<main_game_play>().getValueSlot(4) == int.Parse(tag.Substring(4,1))){
					mainGame.GetComponent<main_game_play>().setStateSlot4(false);
					mainGame.GetComponent<main_game_play>().setValueSlot(4,0);
					GetComponentInChildren<cube_not_in>().setVisible(false);
					cubeOptionState = false;
				}
			}
				
			// Logs getEstimationNumber after this drop's slot changes.
			Debug.Log("FINAL NUMBER = " + mainGame.GetComponent<main_game_play>().getEstimationNumber());
			
			
		}
		

		// Both paths end here, so the next press starts a new timer.
		t0 = 0.0f;
		timeState = false;
                
	}



	/// <summary>
	/// Returns the cube home and resets the timer. It changes no slot state, no slot value and not
	/// the marker.
	/// </summary>
	public void clearToPostion(){
		transform.position = OriginalPosition;
		t0 = 0.0f;
		timeState = false;
	}



}
