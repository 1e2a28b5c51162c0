/*
 * Gates a recycle-bin view behind a typed password. Start takes the InputField on this object and
 * uppercases every edit. On a match, CheckPass calls OpenBin, which shows the bin, swaps the old
 * button for the new one and hides the panel; otherwise it empties the field.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckPassword : MonoBehaviour
{
    private InputField inputTextField;

    public GameObject recycleBin;
    public GameObject oldButton;
    public GameObject newButton;
    public GameObject passwordPannel;

    void Start()
    {
        // inputTextField is only assigned here, so CheckPass needs Start to have run first.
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
        if (inputTextField.text.ToUpper() == "GINNY")
        {
            OpenBin();
        }
        else
        {
            inputTextField.text = "";
        }
    }
}
