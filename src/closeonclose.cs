/*
 * Hides the assigned object when doit is called.
 */
using UnityEngine;

public class closeonclose : MonoBehaviour
{
    public GameObject toclose;
    
    public void doit()
    {
        toclose.SetActive(false);
    }
}
