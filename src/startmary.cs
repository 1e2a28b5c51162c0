/*
 * Starts play by hiding the start screen and showing the first scene and its arrows.
 */
using UnityEngine;

public class startmary : MonoBehaviour
{
    public GameObject startscreen;
    public GameObject startscene;
    public GameObject startarrows;

    public void startgame()
    {
        startscreen.SetActive(false);
        startarrows.SetActive(true);
        startscene.SetActive(true);
    }
}
