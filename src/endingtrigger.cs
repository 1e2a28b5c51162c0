using UnityEngine;

/// <summary>
/// Plays the ending sequence. It swaps the idle object for an animation, plays the camera sound,
/// switches to the ending arrows and hides the dialogue box. Eight seconds later it replaces the
/// ending scene with the ending screen.
/// </summary>
public class endingtrigger : MonoBehaviour
{
    public GameObject idle;
    public GameObject animation;

    public GameObject endingscreen;
    public GameObject endingscene;

    public GameObject curentarrows;
    public GameObject endingarrows;

    public AudioSource camera;

    public GameObject dialbox;


    public void ending()
    {
        idle.SetActive(false);
        animation.SetActive(true);
        // Invoke looks up endagme by name, so this string must match the method name exactly.
        Invoke("endagme", 8f);
        camera.Play();
        curentarrows.SetActive(false);
        endingarrows.SetActive(true);
        dialbox.SetActive(false);
    }

    public void endagme()
    {
        endingscene.SetActive(false);
        endingarrows.SetActive(false);
        endingscreen.SetActive(true);
    }

   
}
