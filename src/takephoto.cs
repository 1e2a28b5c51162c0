/*
 * Shows the photo object when takepic is called.
 */
using UnityEngine;

public class takephoto : MonoBehaviour
{
    public GameObject photo;

    public void takepic()
    {
        photo.SetActive(true);
    }
}
