/*
 * Starts a dial-up sound and shows the download bar, then after 23 seconds hides the bar and shows
 * a new button.
 */
using UnityEngine;

public class breakgame : MonoBehaviour
{
    public AudioSource dialup;
    public GameObject downloadbar;
    public GameObject newbutton;

    public void downloadit()
    {
        Invoke("popup", 23f);
        dialup.Play();
        downloadbar.SetActive(true);
    }

    public void popup()
    {
        newbutton.SetActive(true);
        downloadbar.SetActive(false);
    }
}
