/*
 * switchorder hides currentpage and shows newpage in its place.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class postorder : MonoBehaviour
{
    public GameObject currentpage;
    public GameObject newpage;

    public void switchorder()
    {
        currentpage.SetActive(false);
        newpage.SetActive(true);
    }

}
