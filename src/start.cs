/*
 * The start button handler hides the button, shows the intro and background, and loads the
 * Computer scene six seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class start : MonoBehaviour
{
    public GameObject button;
    public GameObject intro;
    public GameObject background;

    public void startbutton()
    {
        button.SetActive(false);
        intro.SetActive(true);
        // LoadScene finds the scene only if a scene with that name is in the build settings.
        Invoke("ChangeScene", 6);
        background.SetActive(true);
    }
    public void ChangeScene()
    {
        SceneManager.LoadScene("Computer");
    }

}
