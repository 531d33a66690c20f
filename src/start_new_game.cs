using UnityEngine;

public class start_new_game : MonoBehaviour
{
	public Sprite sp1;
	public Sprite sp2;
	private SpriteRenderer sr;
	// Use this for initialization
	void Start()
	{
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
		// The pressed sprite stays until the new scene loads.
		Application.LoadLevel("game_play"); 
	}
}
