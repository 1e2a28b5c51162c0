/*
 * Hides the scratching object when stopscratching is called.
 */
using UnityEngine;

public class stopscratc : MonoBehaviour
{
    public GameObject scratching;

    public void stopscratching()
    {
        scratching.SetActive(false);
    }
}
