/*
 * Checks a sign-up form. Start wires the submit button and uppercases the email field as the
 * player types; CheckLogin compares both fields, ignoring case. A match shows a thank-you message,
 * schedules PasswordEmail and activates snuffmailcontroller. A miss shows an error message.
 */
using UnityEngine;
using UnityEngine.UI;

public class snuffsitepass : MonoBehaviour
{
    public InputField emailInput;
    public InputField passwordInput;
    public Text feedbackText;
    public Button submitButton;
    public GameObject snuffmailcontroller;

    private string correctEmail = "shootthedog77";
    private string correctPassword = "1972";

    void Start()
    {
        submitButton.onClick.AddListener(CheckLogin);
        // Only the email field is uppercased; the password keeps what was typed, and its
        // comparison ignores case anyway.
        emailInput.onValueChanged.AddListener(OnEmailChanged);
    }

    void CheckLogin()
    {
        string enteredEmail = emailInput.text;
        string enteredPassword = passwordInput.text;

        if (string.Equals(enteredEmail, correctEmail, System.StringComparison.OrdinalIgnoreCase) && 
            string.Equals(enteredPassword, correctPassword, System.StringComparison.OrdinalIgnoreCase))
        {
            feedbackText.text = "Thank you! We will verify your details and send you the password shortly.";
                triggermail();
            // The controller is activated at once, independent of the delayed PasswordEmail call.
            snuffmailcontroller.SetActive(true);
        }
        else
        {
            feedbackText.text = "you have entered an invalid email address OR birth year.";
        }
    }

    void OnEmailChanged(string email)
    {
        emailInput.text = email.ToUpper();
    }
    public void triggermail()
    {
        // 248 seconds is 4 minutes 8 seconds of scaled time, and PasswordEmail only logs.
        Invoke("PasswordEmail", 248);
    }
     public void PasswordEmail()
    {
       Debug.Log("delayed almost 5 minutes"); // A message to confirm it's working
    }
}
