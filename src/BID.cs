/*
 * Reveals a hidden text object when CheckPass finds at least one digit in the attached
 * InputField's text.
 */
using UnityEngine;
using UnityEngine.UI;

public class BID : MonoBehaviour
{
    private InputField inputTextField;
    public GameObject bidtext;

    void Start()
    {
        // CheckPass reads this field, so an InputField must sit on the same GameObject.
        inputTextField = GetComponent<InputField>();
    }

    public void opentext()
    {
        bidtext.SetActive(true);
    }

    public void CheckPass()
    {
        string input = inputTextField.text;

        for (int i = 0; i < input.Length; i++)
        {
            char ch = input[i];
            
            // 48 to 57 are the character codes for '0' to '9', so an input of "a1b2" calls
            // opentext twice, with the same result as calling it once.
            if (ch >= 48 && ch <= 57)
            {
                opentext();
            }
        }
    }
}
