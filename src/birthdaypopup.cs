/*
 * Shows the popup object when triggerpop is called.
 */
using UnityEngine;

public class birthdaypopup : MonoBehaviour
{
    public GameObject popup;

    public void triggerpop()
    {
        popup.SetActive(true);
    }
}
