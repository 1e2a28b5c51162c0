/*
 * Opens five popups on a timer from Start, at 55, 66, 77, 87 and 93 seconds, then closes all five
 * at 113 seconds.
 */
using UnityEngine;

public class popupcontroller : MonoBehaviour
{
    public GameObject popup1;
    public GameObject popup2;
    public GameObject popup3;
    public GameObject popup4;
    public GameObject popup5;
    public GameObject popup6;

    void Start()
    {
        // Each delay counts from Start rather than from the popup before it, so popup2 appears 11
        // seconds after popup1.
        Invoke("pop", 55f);
        Invoke("pop2", 66f);
        Invoke("pop3", 77f);
        Invoke("pop4", 87f);
        Invoke("pop5", 93f);
        Invoke("closepop", 113f);
    }

    public void pop()
    {
        popup1.SetActive(true);
    }
    public void pop2()
    {
        popup2.SetActive(true);
    }
    public void pop3()
    {
        popup3.SetActive(true);
    }
    public void pop4()
    {
        popup4.SetActive(true);
    }
    public void pop5()
    {
        popup5.SetActive(true);
    }
    public void closepop()
    {
        popup1.SetActive(false);
        popup2.SetActive(false);
        popup3.SetActive(false);
        popup4.SetActive(false);
        popup5.SetActive(false);
    }

}
