/*
 * A password gate for a locked app. The attached InputField is uppercased as the player types. On
 * a match, CheckPass shows paraHome and destroys the paralocked object; a miss clears the field.
 */
using UnityEngine;
using UnityEngine.UI;

public class parapass : MonoBehaviour
{
    private InputField inputTextField;
    public GameObject paraHome;
    public GameObject paralocked;

    void Start()
    {
        inputTextField = GetComponent<InputField>();
        inputTextField.onValueChanged.AddListener(OnPasswordChanged);
    }

    void OnPasswordChanged(string password)
    {
        inputTextField.text = password.ToUpper();
    }
    public void CheckPass()
    {
        if (inputTextField.text.ToUpper() == "IMBALANCE")
        {
            launchpara();
        }
        else
        {
            inputTextField.text = "";
        }
    }
    public void launchpara()
    {
        paraHome.SetActive(true);
        // Destroy removes the locked screen from the scene instead of just hiding it.
        Destroy(paralocked.gameObject);
    }
}
