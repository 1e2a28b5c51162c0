/*
 * A password gate for the site page. The InputField is assigned in the Inspector and uppercased as
 * the player types. On a match, CheckPass hides the password page and shows the site page; a wrong
 * entry clears the field.
 */
using UnityEngine;
using UnityEngine.UI;

public class entersnuffsite : MonoBehaviour
{
    public InputField inputTextField;

    public GameObject passwordpage;
    public GameObject snuffpage;

    void Start()
    {
        // Subscribe to the InputField's value changed event
        inputTextField.onValueChanged.AddListener(OnPasswordChanged);
    }

    void OnPasswordChanged(string password)
    {
        // Set the InputField's content to uppercase
        inputTextField.text = password.ToUpper();
    }
    public void CheckPass()
    {
        // ToUpper here also covers any text that was in the field before Start added the listener.
        if (inputTextField.text.ToUpper() == "SUGARWATER")
        {
            OPENGORE();
        }
        else
        {
            inputTextField.text = "";
        }
    }
    public void OPENGORE()
    {
        passwordpage.SetActive(false);
        snuffpage.SetActive(true);
    }
}
