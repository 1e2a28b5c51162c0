/*
 * Shows or hides a hint object through two public calls.
 */
using UnityEngine;

public class PARASTAR : MonoBehaviour
{
    public GameObject hint;

    public void showhint()
    {
        hint.SetActive(true);
    }

    public void hidehint()
    {
        hint.SetActive(false);
    }
}
