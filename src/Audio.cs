/*
 * Plays a camera sound with a flash overlay and switches from the current camera object to the new
 * one, then hides the flash three seconds later.
 */
using UnityEngine;

public class Audio : MonoBehaviour
{
    public AudioSource camera;

    public GameObject flash;

    public GameObject currentCam;
    public GameObject newcam;

    public void playcamera()
    {
        camera.Play();
        flash.SetActive(true);
        currentCam.SetActive(false);
        newcam.SetActive(true);
        // Invoke finds flashoff by its name, so renaming that method stops the flash from being
        // hidden.
        Invoke("flashoff", 3f);
    }

    public void flashoff()
    {
        flash.SetActive(false);
    }
}
