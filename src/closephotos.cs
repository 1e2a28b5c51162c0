/*
 * Hides seven photo objects at once. Every field must be assigned, because an unassigned one
 * throws and the photos after it stay visible.
 */
using UnityEngine;

public class closephotos : MonoBehaviour
{
    public GameObject photo1;
    public GameObject photo2;
    public GameObject photo3;
    public GameObject photo4;
    public GameObject photo5;
    public GameObject photo6;
    public GameObject photo7;
    public void closeem()
    {
        photo1.SetActive(false);
        photo2.SetActive(false);
        photo3.SetActive(false);
        photo4.SetActive(false);
        photo5.SetActive(false);
        photo6.SetActive(false);
        photo7.SetActive(false);
    }
}
