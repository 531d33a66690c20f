using UnityEngine;

public class open_how_to : MonoBehaviour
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
        // The pressed sprite is kept because the app leaves for the tutorial video.
        sr.sprite = sp2;
        Application.OpenURL("https://www.youtube.com/watch?v=wEeWjGL2oe0");
    }
}
