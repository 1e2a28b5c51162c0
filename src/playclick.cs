/*
 * clickit plays the assigned AudioSource from the start each time it is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class playclick : MonoBehaviour
{
public AudioSource click;

    public void clickit()
    {
        click.Play();
    }
}
