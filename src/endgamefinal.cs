/*
 * Goes back from the end screen to the start screen and shows the dialogue box again.
 */
using UnityEngine;

public class endgamefinal : MonoBehaviour
{
    public GameObject startscreen;
    public GameObject endscreen;
    public GameObject dialbox;

    /// <summary>
    /// Unity also calls a method named Reset in the editor when the component is added or reset.
    /// </summary>
    public void Reset()
    {
        endscreen.SetActive(false);
        startscreen.SetActive(true);
        dialbox.SetActive(true);
    }
}
