/*
 * Switches an email window between its inbox and trash views. Each method shows one page and hides
 * the other, and it shows only the button that leads to the other page.
 */
using UnityEngine;

public class emailnav : MonoBehaviour
{
    public GameObject trashButton;  
    public GameObject inboxButton;  
    public GameObject trashPage;    
    public GameObject inboxPage;    

    public void openTrash()
    {
        trashButton.SetActive(false);  
        inboxButton.SetActive(true);   
        trashPage.SetActive(true);     
        inboxPage.SetActive(false);    
    }

    public void openInbox()
    {
        trashButton.SetActive(true);   
        inboxButton.SetActive(false);  
        trashPage.SetActive(false);    
        inboxPage.SetActive(true);     
    }
}
