/*
 * Quits the application on the first frame that any key or mouse button is pressed.
 */
using UnityEngine;

public class presstoexit : MonoBehaviour
{
    void Update()
    {
        if (Input.anyKeyDown)
        {
            Application.Quit();
        }
    }
}
