/*
 * Plays the scratch AudioSource when playscratch is called.
 */
using UnityEngine;

public class scratching : MonoBehaviour
{
    public AudioSource scratch;



    public void playscratch()
    {
        scratch.Play();
    }
}
