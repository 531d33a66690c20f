using UnityEngine;

public class cube_not_in : MonoBehaviour {

	private Vector3 orgPosition;	//original position of the not_in_cube gameobject
	private Vector3 currentPos;
	private bool notInMaskState;
	
	// Use this for initialization
	void Start () {
		GetComponent<Renderer>().enabled = false;
		this.enabled = false;
		orgPosition = transform.position;
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// This shows or hides only the child not_in_mask, not this renderer, which is what
	/// getVisibility reports.
	/// </summary>
	public void setVisible(bool newSet) {
		deleteMask(newSet);
	}


	public void deleteMask(bool visible)
	{
		if(visible)
		{
			GetComponentInChildren<not_in_mask>().setVisible(true);
			notInMaskState = true;
		}
		else
		{
			GetComponentInChildren<not_in_mask>().setVisible(false);
			notInMaskState = false;
		}
	}

	public bool getVisibility()
	{
		return GetComponent<Renderer>().enabled;
	}
}
