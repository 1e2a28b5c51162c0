/*
 * The attached InputField is uppercased as the player types. On a match, CheckPass shows
 * recycleBin, swaps the old button for the new one and hides the panel; a miss clears the field.
 * Both paths log.
 */
using UnityEngine;
using UnityEngine.UI;

public class mollypass : MonoBehaviour
{
    private InputField inputTextField;

    public GameObject recycleBin;
    public GameObject oldButton;
    public GameObject newButton;
    public GameObject passwordPannel;

    void Start()
    {
        inputTextField = GetComponent<InputField>();
        inputTextField.onValueChanged.AddListener(OnPasswordChanged);
    }

    void OnPasswordChanged(string password)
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
        if (inputTextField.text.ToUpper() == "HEDGELAND")
        {
            OpenBin();
        }
        else
        {
            inputTextField.text = "";
            Debug.Log("password incorrect");
        }
        // Runs after either outcome, so every check writes this line.
        Debug.Log("checked pass");
    }
}
