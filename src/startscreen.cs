/*
 * Loads the scene named SampleScene in place of the current one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class startscreen : MonoBehaviour
{
    public void loadgame()
    {
        SceneManager.LoadScene("SampleScene");
    }
}
