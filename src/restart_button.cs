using UnityEngine;

/// <summary>
/// Swaps the restart button sprite while it is held down.
/// </summary>
public class restart_button : MonoBehaviour {

	public Sprite rst1, rst2;
	private SpriteRenderer rst;

	// Use this for initialization
	void Start () {
		// Sets the released sprite at start so the button never opens looking pressed.
		rst = this.gameObject.GetComponent<SpriteRenderer>();
		rst.sprite = rst1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseUp() {
		rst.sprite = rst1;
	}

	void OnMouseDown()
	{
		rst.sprite = rst2;
	}
}
