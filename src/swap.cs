/*
 * Activates the timer object when starttimer is called.
 */
using UnityEngine;

public class swap : MonoBehaviour
{
    public GameObject timer;
    public void starttimer()
    {
        timer.SetActive(true);
    }
}
