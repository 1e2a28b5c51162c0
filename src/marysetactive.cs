/*
 * Shows the controls and the photo menu together when turnon is called.
 */
using UnityEngine;

public class marysetactive : MonoBehaviour
{
    public GameObject controls;
    public GameObject photomenu;

    public void turnon()
    {
        controls.SetActive(true);
        photomenu.SetActive(true);
    }
}
