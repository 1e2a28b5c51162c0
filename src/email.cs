/*
 * A fake email login. Start hooks the submit button to CheckLogin and uppercases both fields as
 * the player types. On success, CheckLogin shows a message and starts a two-second coroutine that
 * swaps the password page for the email page and the old email button for the new one. On failure,
 * it shows an error and reveals the hint button.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class email : MonoBehaviour
{
    public InputField emailInput;
    public InputField passwordInput;
    public Text feedbackText;
    public Button submitButton;
    public GameObject hintbutton;
    public GameObject passwordpage;
    public GameObject oldemailbutton;
    public GameObject newemailbutton;
    public GameObject emailpage;

    private string correctEmail = "shootthedog77";
    private string correctPassword = "necronomicock";

    void Start()
    {
        submitButton.onClick.AddListener(CheckLogin);
        emailInput.onValueChanged.AddListener(OnEmailChanged);
        passwordInput.onValueChanged.AddListener(OnPasswordChanged);
    }

    void CheckLogin()
    {
        string enteredEmail = emailInput.text;
        string enteredPassword = passwordInput.text;

        // OrdinalIgnoreCase lets the uppercased entries match the lowercase stored values.
        if (string.Equals(enteredEmail, correctEmail, System.StringComparison.OrdinalIgnoreCase) && 
            string.Equals(enteredPassword, correctPassword, System.StringComparison.OrdinalIgnoreCase))
        {
            feedbackText.text = "Login successful! Accessing account.";
            openEmail();
        }
        else
        {
            feedbackText.text = "Invalid email or password.";

            // Once shown, the hint button stays visible after later attempts, because nothing here
            // hides it.
            hintbutton.SetActive(true);
        }
    }

    void OnPasswordChanged(string password)
    {
        passwordInput.text = password.ToUpper();
    }

    void OnEmailChanged(string email)
    {
        emailInput.text = email.ToUpper();
    }
    public void openEmail()
    {
        StartCoroutine(closeemail());
    }
    public IEnumerator closeemail()
    {
        // WaitForSeconds counts scaled time, so the page switch waits while Time.timeScale is 0.
        yield return new WaitForSeconds(2);
        passwordpage.SetActive(false);
        emailpage.SetActive(true);
        oldemailbutton.SetActive(false);
        newemailbutton.SetActive(true);
    }


}
