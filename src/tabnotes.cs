/*
 * Hides the notes tip sixty seconds after this component awakes.
 */
using UnityEngine;

public class tabnotes : MonoBehaviour
{
    public GameObject notestip;

    void Awake()
    {
        Invoke("closetip", 60f);
    }

    public void closetip()
    {
        notestip.SetActive(false);
    }
}
