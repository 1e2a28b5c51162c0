/*
 * A password gate that compares typed text with the value from pinnumber.GetStoredPin(). The text
 * is uppercased as the player types. On a match, CheckPass destroys the password panel and
 * activates the controller object; a miss clears the field. Both paths log.
 */
using UnityEngine;
using UnityEngine.UI;

public class USERPASS : MonoBehaviour
{
    private InputField inputTextField;

    public GameObject passwordPannel;
    public GameObject controller;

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
        // Destroy removes the panel from the scene for good, where the other gates only deactivate
        // theirs.
        Destroy(passwordPannel);
        controller.SetActive(true);
    }
    public void CheckPass()
    {
        if (inputTextField.text.ToUpper() == pinnumber.GetStoredPin())
        {
            OpenBin();
        }
        else
        {
            inputTextField.text = "";
            Debug.Log("password incorrect");
        }
        Debug.Log("checked pass");
    }
}
