/*
 * TurnOn activates the assigned controller object; nothing here turns it off.
 */
using UnityEngine;

public class popupcontrolleron : MonoBehaviour
{
    public GameObject controller;

    public void TurnOn()
    {
        controller.SetActive(true);
    }
}
