using UnityEngine;

/// <summary>
/// Swaps between two sprites while pressed; gives no action by itself.
/// </summary>
public class exit_button : MonoBehaviour {


	public Sprite ext1;
	public Sprite ext2;

	private SpriteRenderer ext;

	// Use this for initialization
	void Start () 
	{
		ext = gameObject.GetComponent<SpriteRenderer> ();
		ext.sprite = ext1;
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	
	void OnMouseUp()
	{
		ext.sprite = ext1;
	}
	
	void OnMouseDown()
	{
		ext.sprite = ext2;
	}
}
