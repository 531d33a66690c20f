using UnityEngine;

/// <summary>
/// Shows the success or failure sprite on the end screen.
/// </summary>
public class resultimage : MonoBehaviour {
	public Sprite sucs;
	public Sprite fail;

	private SpriteRenderer resultImage;

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void showResult(bool result)
	{
		Debug.Log ("SHOW RESULT inFunxtion >> " + result);

		// Fetched here rather than in Start, because showResult may run before Start on a newly
		// activated object.
		resultImage = gameObject.GetComponent<SpriteRenderer> ();

		if (result == true)
		{
			resultImage.sprite = sucs;
		} else {
			resultImage.sprite = fail;
		}

	}
}
