using UnityEngine;

public class open_stats : MonoBehaviour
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

	void OnMouseUp()
	{
		// Only the pressed sprite is shown, because the scene changes right away.
		sr.sprite = sp2;
		Application.LoadLevel("game_stats"); 
	}
}
