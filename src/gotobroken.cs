/*
 * Loads the scene named BROKEN COMPUTER three seconds after breakit is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class gotobroken : MonoBehaviour
{
    public void breakit()
    {
        Invoke("gotobrokenscene", 3f);
    }

    public void gotobrokenscene()
    {
        SceneManager.LoadScene("BROKEN COMPUTER");
    }
}
