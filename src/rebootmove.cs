using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class rebootmove : MonoBehaviour
{
    public Canvas canvas;  // Reference to the Canvas containing your UI elements
    public List<GameObject> uiElementsToKeep;  // List of UI elements to keep active

    public void closeUI()
    {
        // Same 2.5 s delay as reboot, in scaled time.
        Invoke("CloseOtherElements", 2.5f);
    }

    public void CloseOtherElements()
    {
        // Only direct children are checked, and nested objects follow their parent. Listed ones
        // keep their current state.
        foreach (Transform child in canvas.transform)  // Iterate through all child elements of the Canvas
        {
            if (!uiElementsToKeep.Contains(child.gameObject))  // Check if the current child element is in the list to keep
            {
                child.gameObject.SetActive(false);  // If not in the list, set its active state to false
            }
        }
    }
}
