/*
 * Activates the assigned page object when opennew is called.
 */
using UnityEngine;

public class buttonopenpage : MonoBehaviour
{
    public GameObject newpage;
    public void opennew()
    {
        newpage.SetActive(true);
    }
}
