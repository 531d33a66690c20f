using UnityEngine;

public class start_time_mode : MonoBehaviour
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
		// This loads the timed mode scene, with the pressed sprite kept until then.
		Application.LoadLevel("game_play_2"); 
	}
}
