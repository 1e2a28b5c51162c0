/*
 * Activates the video object when openvideo is called.
 */
using UnityEngine;

public class PLAYVIDEO : MonoBehaviour
{
    public GameObject video;

    public void openvideo()
    {
        video.SetActive(true);
    }
}
