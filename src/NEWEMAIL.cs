/*
 * Shows a new email after gametime seconds and hides its notification after animresettime seconds,
 * both counted from Start. If animresettime is the smaller value, the hide runs first and the
 * notification stays visible.
 */
using UnityEngine;

public class NEWEMAIL : MonoBehaviour
{
    public GameObject newemail;
    public GameObject notification;
    public float gametime;
    public float animresettime;

    void Start()
    {
        Invoke("triggernewmail", gametime);
        Invoke("resetanim", animresettime);
    }

    public void triggernewmail()
    {
        newemail.SetActive(true);
        notification.SetActive(true);
    }

    public void resetanim()
    {
        notification.SetActive(false);
    }
}
