/*
 * Guards a recycle bin with a code typed into the attached InputField. Every edit is turned into
 * uppercase. CheckPass then either opens the bin, swaps the buttons and hides the password panel,
 * or clears the field.
 */
using UnityEngine;
using UnityEngine.UI;



public class IMPASS : MonoBehaviour
{
    private InputField inputTextField;
    public GameObject recycleBin;
    public GameObject oldButton;
    public GameObject newButton;
    public GameObject passwordPannel;

    void Start()
    {
        inputTextField = GetComponent<InputField>();

        inputTextField.onValueChanged.AddListener(delegate { OnPasswordChanged(inputTextField.text); });
    }

    private void OnPasswordChanged(string password)
    {

        
        inputTextField.text = password.ToUpper();
    }

    public void OpenBin()
    {
        recycleBin.SetActive(true);
        oldButton.SetActive(false);
        newButton.SetActive(true);
        passwordPannel.SetActive(false);
    }

    public void CheckPass()
    {
        // Compares the text without regard to case against a fixed code; a wrong entry empties the
        // field so the player has to type it again.
        if (inputTextField.text.ToUpper() == "4682974K")
        {
            OpenBin();
        }
        else
        {
            inputTextField.text = "";
        }
    }
}
