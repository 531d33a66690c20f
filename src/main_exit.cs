using UnityEngine;

public class main_exit : MonoBehaviour
{
	public Sprite sp1;
	public Sprite sp2;
	private SpriteRenderer sr;

	// Use this for initialization
	void Start()
	{
		// Shows the normal sprite first; sp2 is the pressed look.
		sr = gameObject.GetComponent<SpriteRenderer>();
		sr.sprite = sp1;
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}

	void OnMouseDown()
	{
		sr.sprite = sp2;
	}

	void OnMouseUp()
	{
		sr.sprite = sp1;
		// The app quits only on release, after the sprite is restored.
		Application.Quit();
	}
}
