/*
 * Hides the old button and shows the new one in its place.
 */
using UnityEngine;

public class removebutton : MonoBehaviour
{
    public GameObject oldbutton;
    public GameObject newbutton;

    public void replacebutton()
    {
        oldbutton.SetActive(false);
        newbutton.SetActive(true);
    }
}
