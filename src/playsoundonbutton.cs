/*
 * Plays the assigned AudioSource when playsound is called.
 */
using UnityEngine;

public class playsoundonbutton : MonoBehaviour
{
    public AudioSource soundeffect;

    public void playsound()
    {
        soundeffect.Play();
    }
}
