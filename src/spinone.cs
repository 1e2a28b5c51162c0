/*
 * Plays the bathroom door sound when doorscare is called.
 */
using UnityEngine;


public class spinone : MonoBehaviour
{
    public AudioSource bathroomdoor;

    public void doorscare()
    {
        bathroomdoor.Play();
    }
}
