/*
 * Plays a dial-up sound and shows a progress bar, then after 23 seconds hides the bar and reveals
 * an app button.
 */
using UnityEngine;

public class download : MonoBehaviour
{
    public GameObject appButton;
    public AudioSource dialup;
    public GameObject downloadbar;

    public void downloadit()
    {
        Invoke("death", 23f);
        dialup.Play();
        downloadbar.SetActive(true);
    }

    public void death()
    {
        appButton.SetActive(true);
        downloadbar.SetActive(false);
    }
}
