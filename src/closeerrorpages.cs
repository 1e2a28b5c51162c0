/*
 * Hides ten error windows in one call. Every field must be assigned, because closeem uses each one
 * in order and an unassigned one stops the calls after it.
 */
using UnityEngine;

public class closeerrorpages : MonoBehaviour
{
    public GameObject error1;
    public GameObject error2;
    public GameObject error3;
    public GameObject error4;
    public GameObject error5;
    public GameObject error6;
    public GameObject error7;
    public GameObject error8;
    public GameObject error9;
    public GameObject error10;
    public void closeem()
    {
        error1.SetActive(false);
        error2.SetActive(false);
        error3.SetActive(false);
        error4.SetActive(false);
        error5.SetActive(false);
        error6.SetActive(false);
        error7.SetActive(false);
        error8.SetActive(false);
        error9.SetActive(false);
        error10.SetActive(false);
    }
}
