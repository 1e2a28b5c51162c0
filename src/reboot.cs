/*
 * rebootit shows the reboot animation object, then destroys it after 2.5 seconds of scaled time,
 * removing it from the scene for good.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class reboot : MonoBehaviour
{
    public GameObject rebootanim;
    public void rebootit()
    {
        rebootanim.SetActive(true);
        Invoke("destroyreboot", 2.5f);
    }
    public void destroyreboot()
    {
        Destroy(rebootanim);
    }
}
