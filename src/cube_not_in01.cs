using UnityEngine;

public class cube_not_in01 : MonoBehaviour {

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
		// Touches take precedence, so a touch press is not also handled as a mouse press.
		if (Input.touchCount > 0)
		{
			// Each touch beginning this frame flips the mask, so two fingers landing together
			// cancel out.
			foreach(Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began)
				{
					if (GetComponent<Renderer>().enabled)
					{
						if(!notInMaskState)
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
					else
					{
						return;
					}
				}
			}		
		}
		else if (Input.GetMouseButtonDown(0))
		{
			if (GetComponent<Renderer>().enabled)
			{
				if(!notInMaskState)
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
			else
			{
				return;
			}
		}
	}

	/// <summary>
	/// This switches the renderer, which gates the toggling in Update, and this component, so that
	/// Update runs while it is shown.
	/// </summary>
	public void setVisible(bool newSet) {
		GetComponent<Renderer>().enabled = newSet;
		this.enabled = newSet;
	}

	public bool getVisibility()
	{
		return GetComponent<Renderer>().enabled;
	}
}
