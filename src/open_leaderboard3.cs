using UnityEngine;

public class open_leaderboard3 : MonoBehaviour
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
        // Opens the same leaderboard that the end screen reports mode-three scores to.
        GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_ID_3");
    }
}
