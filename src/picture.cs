/*
 * Shows a photo for eight seconds, then hides it again.
 */
using UnityEngine;

public class picture : MonoBehaviour
{
    public GameObject photo;

    public void showpic()
    {
        photo.SetActive(true);
        Invoke("hidepic", 8f);
    }

    public void hidepic()
    {
        photo.SetActive(false);
    }
}
