using UnityEngine;

public class open_leaderboard2 : MonoBehaviour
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
		sr.sprite = sp1;
        // Restores the normal sprite before opening the leaderboard of the second mode.
        GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI("CgkIwvqqgNYKEAIQCQ");
    }
}
