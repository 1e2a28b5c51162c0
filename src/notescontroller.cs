using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Opens or closes a notes panel each time Left Control is pressed, and logs which one happened.
/// </summary>
public class notescontroller : MonoBehaviour
{
    public GameObject notesPanel;  
    /// <summary>
    /// Starts as false, so the first press opens the panel even if the panel was already active in
    /// the scene.
    /// </summary>
    private bool isNotesOpen = false; 

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.LeftControl)) 
        {
            ToggleNotesPage();
        }
    }

    void ToggleNotesPage()
    {
       
        isNotesOpen = !isNotesOpen;

      
        notesPanel.SetActive(isNotesOpen);

        if (isNotesOpen)
        {
            Debug.Log("notes opened!");
        }
        else
        {
            Debug.Log("notes closed!");
        }
    }
}
