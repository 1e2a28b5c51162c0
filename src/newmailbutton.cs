/*
 * Swaps an old button for a new one, either at once or 65 seconds after buttonswapVILE is called.
 */
using UnityEngine;

public class newmailbutton : MonoBehaviour
{
    public GameObject newbutton;
    public GameObject oldbutton;

    public void buttonswap()
    {
        oldbutton.SetActive(false);
        newbutton.SetActive(true);
    }

    public void buttonswapVILE()
    {
        Invoke("buttonswap", 65f);
    }
}
