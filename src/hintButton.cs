using UnityEngine;
using TMPro;

public class hintButton : MonoBehaviour
{
    public GameObject hint;
    public GameObject hintText;

    public void open()
    {
        // Wait 5 seconds before showing the hint button
        Invoke("ShowHintButton", 5f);
    }

    public void ShowHintButton()
    {
        // Show the hint button after 5 seconds
        hint.SetActive(true);
    }

    public void ShowHINT()
    {
        hintText.SetActive(true);
        // The button is destroyed, not hidden, so it cannot be clicked again.
        Destroy(hint);
    }
}
