/*
 * closevideos deactivates all seven assigned video objects and never activates any. Every field
 * must be assigned, or the call stops at the first empty one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class resetvidoe : MonoBehaviour
{
    public GameObject video1, video2, video3, video4, video5, video6, video7;

    public void closevideos()
    {
        video1.SetActive(false);
        video2.SetActive(false);
        video3.SetActive(false);
        video4.SetActive(false);
        video5.SetActive(false);
        video6.SetActive(false);
        video7.SetActive(false);

    }
}
