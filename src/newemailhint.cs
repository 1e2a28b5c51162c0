/*
 * showhint reveals the hint text; nothing here hides it again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class newemailhint : MonoBehaviour
{
    public GameObject hintText;

    public void showhint()
    {
        hintText.SetActive(true);
    }

}
