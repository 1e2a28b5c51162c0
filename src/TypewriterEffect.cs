using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class TypewriterEffect : MonoBehaviour
{
    public Text targetText; // UI Text component to display the typing effect
    public Button triggerButton; // UI Button to trigger the typing effect
    public float typingSpeed = 0.05f; // Speed of typing

    // The full text to be typed
    [TextArea(3, 10)]
    public string fullText;

    void Start()
    {
        targetText.text = ""; // Initialize text as empty
        triggerButton.onClick.AddListener(StartTyping); // Add listener to the button
    }

    void StartTyping()
    {
        // Another click stops the typing under way and types the text again from the start.
        StopAllCoroutines();
        targetText.text = "";
        StartCoroutine(TypeText()); // Start the typing effect coroutine
    }

    IEnumerator TypeText()
    {
        
        foreach (char letter in fullText) // Iterate over each character in the full text
        {
            // Appends onto whatever is already shown; Start and StartTyping clear the text.
            targetText.text += letter; // Add the current letter to the UI Text
            // typingSpeed is seconds per letter in scaled time. At 0.05, that is 20 letters per
            // second, so 200 letters take 10 s.
            yield return new WaitForSeconds(typingSpeed); // Wait for the specified typing speed
        }
    }
}
