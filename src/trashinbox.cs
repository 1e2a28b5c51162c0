/*
 * Switches the mail header between the Trash and Inbox titles; after either call, exactly one of
 * the two is active.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class trashinbox : MonoBehaviour
{
    public GameObject inboxTitle;
    public GameObject trashTitle;

    public void displaytrash()
    {
        trashTitle.SetActive(true);
        inboxTitle.SetActive(false);
    }
    public void displayinbox()
    {
        trashTitle.SetActive(false);
        inboxTitle.SetActive(true);
    }
}
