/*
 * Quits the application; in the editor, Application.Quit has no effect.
 */
using UnityEngine;

public class newquit : MonoBehaviour
{
    public void quitgame()
    {
        Application.Quit();
    }
}
