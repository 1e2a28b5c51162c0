/*
 * textfix swaps two text objects, showing displaytext and hiding hidetext.
 */
using UnityEngine;

public class onclic : MonoBehaviour
{
    public GameObject displaytext;
    public GameObject hidetext;
    public void textfix()
    {
        displaytext.SetActive(true);
        hidetext.SetActive(false);
    }
}
