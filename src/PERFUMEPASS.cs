/*
 * Unlocks a hidden page by password. The attached InputField is uppercased as the player types. On
 * a match, CheckPass calls OPENGORE, which shows the gore object, hides the password page and
 * schedules achievement, which only logs; a miss clears the field.
 */
using UnityEngine;
using UnityEngine.UI;

public class PERFUMEPASS : MonoBehaviour
{
    private InputField inputTextField;

    public GameObject gore;
    public GameObject passpage;
    public float delaytime;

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
        if (inputTextField.text.ToUpper() == "WICKEDNESS")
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
        gore.SetActive(true);
        passpage.SetActive(false);
        // Invoke finds achievement by its string name, so renaming the method without changing the
        // string stops the call. delaytime counts scaled time, so a timeScale of 0 holds it back.
        Invoke("achievement", delaytime);
    }
    public void achievement()
    {
        Debug.Log("perfume unlocked, achievement achieved!");
    }
}
