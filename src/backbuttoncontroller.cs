/*
 * Two pairs of show/hide calls: one toggles backButton, the other toggles loadScreen. The class
 * keeps no state of its own.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class backbuttoncontroller : MonoBehaviour
{
    public GameObject backButton;
    public GameObject loadScreen;
 public void HideButton()
 {
     backButton.SetActive(false);
 }

 public void showButton()
 {
     backButton.SetActive(true);
 }
 public void closeScreen()
 {
     loadScreen.SetActive(false);
 }   
 public void openScreen()
 {
     loadScreen.SetActive(true);
 }  
}
