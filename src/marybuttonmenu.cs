/*
 * Hides fourteen photo objects through turnoff, in order from photo1 to photo14. Every field needs
 * an object assigned in the Inspector. An unassigned one throws at its SetActive call, and the
 * photos after it stay visible.
 */
using UnityEngine;

public class marybuttonmenu : MonoBehaviour
{
    public GameObject photo1;
    public GameObject photo2;
    public GameObject photo3;
    public GameObject photo4;
    public GameObject photo5;
    public GameObject photo6;
    public GameObject photo7;
    public GameObject photo8;
    public GameObject photo9;
    public GameObject photo10;
    public GameObject photo11;
    public GameObject photo12;
    public GameObject photo13;
    public GameObject photo14;

    public void turnoff()
    {
        photo1.SetActive(false);
        photo2.SetActive(false);
        photo3.SetActive(false);
        photo4.SetActive(false);
        photo5.SetActive(false);
        photo6.SetActive(false);
        photo7.SetActive(false);
        photo8.SetActive(false);
        photo9.SetActive(false);
        photo10.SetActive(false);
        photo11.SetActive(false);
        photo12.SetActive(false);
        photo13.SetActive(false);
        photo14.SetActive(false);
    }
}
