using UnityEngine;

public class open_achievements : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnMouseDown()
    {
        // This opens as soon as the button is pressed and does not wait for release.
        GooglePlayGames.PlayGamesPlatform.Instance.ShowAchievementsUI();
    }
}
