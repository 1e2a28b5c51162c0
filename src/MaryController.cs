/*
 * Moves from one scene group to the next by hiding the current scene and its arrows, then showing
 * the next scene and its arrows.
 */
using UnityEngine;

public class MaryController : MonoBehaviour
{

    public GameObject currentScene;
    public GameObject nextScene;

    public GameObject currentArrows;
    public GameObject nextArrows;
    public void sceneChange()
    {
        currentScene.SetActive(false);
        currentArrows.SetActive(false);

        nextScene.SetActive(true);
        nextArrows.SetActive(true);
    }
}
