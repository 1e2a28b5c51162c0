/*
 * On doorslam, replaces the old front buttons with the new ones and plays the door sound.
 */
using UnityEngine;

public class hole : MonoBehaviour
{
    public AudioSource door;
    public GameObject frontbuttonsold;
    public GameObject frontbuttonsnew;

    public GameObject oldbuttons;
    public GameObject newbuttons;


    public void doorslam()
    {
        frontbuttonsold.SetActive(false);
        frontbuttonsnew.SetActive(true);
        door.Play();
    }
}
