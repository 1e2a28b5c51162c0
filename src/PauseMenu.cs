using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenu : MonoBehaviour
{
    public GameObject pauseMenu;
    /// <summary>
    /// Static, so it is shared by every PauseMenu and keeps its value across scene loads.
    /// </summary>
    public static bool isPause;
    public GameObject settingsPage;

    // Start is called before the first frame update
    void Start()
    {
        pauseMenu.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (isPause)
            {
                ResumeGame();
            }
            else
            {
                PauseGame();
            }
        }
    }

    public void PauseGame()
    {
        pauseMenu.SetActive(true);
        Time.timeScale = 0f;
        isPause = true;
    }

    public void ResumeGame()
    {
        pauseMenu.SetActive(false);
        Time.timeScale = 1.0f;
        isPause = false;
    }

    public void goToMain()
    {
        // Time.timeScale and isPause also persist across scene loads, so they are reset before
        // leaving.
        Time.timeScale = 1.0f;
        isPause = false;
        SceneManager.LoadScene("SampleScene");
    }

    public void QuitGame()
    {
        Application.Quit();
        Debug.Log("QUIT GAME");
    }

    public void openSettings()
    {
        settingsPage.SetActive(true);
        pauseMenu.SetActive(false);
        // Time runs again while settings are open, so Invoke and WaitForSeconds timers keep
        // counting.
        Time.timeScale = 1.0f;
    }

}
