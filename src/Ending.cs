/*
 * Shows the end screen object when ending is called.
 */
using UnityEngine;

public class ENDING : MonoBehaviour
{
    public GameObject endscreen;

    public void ending()
    {
        endscreen.SetActive(true);
    }

}
