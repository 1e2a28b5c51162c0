/*
 * Swaps navigation arrow sets by hiding the old group and showing the new one.
 */
using UnityEngine;

public class ArrowReplace : MonoBehaviour
{
    public GameObject oldArrows;
    public GameObject newArrows;

    public void arrowchange()
    {
        oldArrows.SetActive(false);
        newArrows.SetActive(true);
    }
}
