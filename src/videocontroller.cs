/*
 * Hides the movie object 19 seconds after this component starts.
 */
using UnityEngine;

public class videocontroller : MonoBehaviour
{
    public GameObject movie;

    void Start()
    {
        Invoke("closemovie", 19f);
    }
    /// <summary>
    /// This method is private, yet Invoke still finds it by name.
    /// </summary>
    void closemovie()
    {
        movie.SetActive(false);
    }
}
