/*
 * Hides the text object three seconds after this component starts.
 */
using UnityEngine;

public class textscript : MonoBehaviour
{
    public GameObject text;

    void Start()
    {
        Invoke("closetext", 3f);
    }

    public void closetext()
    {
        text.SetActive(false);
    }
}
