/*
 * Counting from Start, shows the title card after 37 seconds and the exit button eight seconds
 * later, at 45.
 */
using UnityEngine;

public class title : MonoBehaviour
{
    public GameObject titlecard;
    public GameObject exitbutton;
    void Start()
    {
        Invoke("finish", 37f);
        Invoke("exitappears", 45f);
    }

    public void finish()
    {
        titlecard.SetActive(true);
    }

    public void exitappears()
    {
        exitbutton.SetActive(true);
    }
}
