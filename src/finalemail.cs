/*
 * Seventy seconds after this object starts, finalmail shows the new email and the notification and
 * hides the last mail.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class finalemail : MonoBehaviour
{
    public GameObject notification;
    public GameObject newemail;
    public GameObject lastmail;

    void Start()
    {
        // The string must match the method name finalmail, and the delay counts scaled time.
        Invoke("finalmail", 70);
    }
    public void finalmail()
    {
        newemail.SetActive(true);
        notification.SetActive(true);
        lastmail.SetActive(false);
    }
}
