/*
 * Hides the movie object 65.5 seconds after this component starts.
 */
using UnityEngine;

public class CLOSEmOVIE : MonoBehaviour
{
    public GameObject movie;

    void Start()
    {
        Invoke("close", 65.5f);
    }

    public void close()
    {
        movie.SetActive(false);
    }
}
