/*
 * Schedules timed popups once this object starts. Five pages appear between 131 and 166 seconds,
 * each with the alert sound, and an animation object appears at 158 seconds. Nothing here cancels
 * the schedule.
 */
using UnityEngine;
using UnityEngine.Audio;

public class popuptrigger : MonoBehaviour
{
    public GameObject poppage;
    public GameObject poppage2;
    public GameObject poppage3;
    public GameObject poppage4;
    public GameObject poppage5;
    public GameObject popanim;
    public AudioSource alert;
    public void Start()
    {
        // Delays count seconds of scaled time, so time spent paused does not count. The firing
        // order is popups 1 to 4, then the animation, then popup 5.
        Invoke("Popup",131);
        Invoke("Popup2", 141);
        Invoke("Popup3", 149);
        Invoke("Popup4", 152);
        Invoke("Popup5", 166);
        Invoke("Animpopup",158);

    }
    public void Animpopup()
    {
        popanim.SetActive(true);
    }
    public void Popup()
    {
        poppage.SetActive(true);
        alert.Play();
    }
    public void Popup2()
    {
        poppage2.SetActive(true);
        alert.Play();
    }
    public void Popup3()
    {
        poppage3.SetActive(true);
        alert.Play();
    }
    public void Popup4()
    {
        poppage4.SetActive(true);
        alert.Play(); 
    }
    public void Popup5()
    {
        poppage5.SetActive(true);
        alert.Play(); 
    }
}
