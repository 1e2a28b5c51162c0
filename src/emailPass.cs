/*
 * A numeric password gate. CheckPass compares the exact text of the InputField on this object,
 * with no uppercasing. On a match, OpenBin shows the email object, swaps the buttons and hides the
 * panel; otherwise the field is cleared.
 */
using UnityEngine;
using UnityEngine.UI;

public class emailPass : MonoBehaviour
{
    private InputField inputTextField;

    public GameObject email;
    public GameObject oldbutton;
    public GameObject newButton;
    public GameObject passwordPannel;

    void Start()
    {
        inputTextField = GetComponent<InputField>();
    }

    public void OpenBin()
    {
        email.SetActive(true);
        oldbutton.SetActive(false);
        newButton.SetActive(true);
        passwordPannel.SetActive(false);
    }
    public void CheckPass()
    {
        if (inputTextField.text == "1998")
        {
            OpenBin();
        }
        else
        {
            inputTextField.text = "";
        }
    }
}
