/*
 * A two-mode keypad. In calculator mode it builds a number from digit presses, stores it with one
 * pending + or - operator, and shows the result on equals. In PIN mode it masks up to four digits
 * and compares them to a fixed PIN on equals. ToggleMode flips the mode and drops the typed
 * digits. Only one operation is held, so 1 + 2 + 3 = gives 5: the result uses the last operator
 * and the number typed just before it.
 */
using UnityEngine;
using UnityEngine.UI;

public class SimpleCalculator : MonoBehaviour
{
    public InputField inputField;

    /// <summary>
    /// Digits typed since the last operator, equals, clear or mode switch; an empty string means
    /// nothing is pending.
    /// </summary>
    private string currentInput = "";
    private float firstNumber;
    /// <summary>
    /// After a clear this is '\0', so equals shows the second number unchanged.
    /// </summary>
    private char currentOperation;
    private string correctPin = "1234";
    private bool isPinMode;

    public void OnNumberButtonClick(string number)
    {
        if (isPinMode)
        {
            // Restrict to 4 digits in PIN mode
            if (currentInput.Length < 4)
            {
                currentInput += number;
                // Only asterisks are shown, one per digit; three presses show ***.
                inputField.text = new string('*', currentInput.Length);
            }
        }
        else
        {
            // No length limit here; the text grows until an operator, equals or clear.
            currentInput += number;
            inputField.text = currentInput;
        }
    }

    public void OnAdditionButtonClick()
    {
        // Pressing + with empty input does nothing and leaves any earlier operator in place.
        if (!isPinMode && currentInput != "")
        {
            // Only currentInput is cleared, so the display keeps showing the first number.
            firstNumber = float.Parse(currentInput);
            currentOperation = '+';
            currentInput = "";
        }
    }

    public void OnSubtractionButtonClick()
    {
        if (!isPinMode && currentInput != "")
        {
            firstNumber = float.Parse(currentInput);
            currentOperation = '-';
            currentInput = "";
        }
    }

    public void OnEqualButtonClick()
    {
        if (isPinMode)
        {
            // The PIN is compared as a string, so its length must match exactly. Both outcomes
            // empty currentInput for a new try.
            if (currentInput == correctPin)
            {
                Debug.Log("PIN accepted!");
                inputField.text = "Access Granted";
                currentInput = "";
            }
            else
            {
                Debug.Log("Incorrect PIN. Please try again.");
                currentInput = "";
                inputField.text = "";
            }
        }
        else
        {
            if (currentInput != "")
            {
                float secondNumber = float.Parse(currentInput);
                float result = secondNumber;

                // Example: 12, +, 5, = shows 17. With no operator chosen, neither case matches and
                // the typed number is shown.
                switch (currentOperation)
                {
                    case '+':
                        result = firstNumber + secondNumber;
                        break;
                    case '-':
                        result = firstNumber - secondNumber;
                        break;
                }

                // firstNumber and currentOperation survive equals, so after 12 + 5 = 17, typing 3
                // and pressing = gives 12 + 3 = 15.
                inputField.text = result.ToString();
                currentInput = "";
            }
        }
    }

    public void OnClearButtonClick()
    {
        currentInput = "";
        inputField.text = "";
        firstNumber = 0;
        currentOperation = '\0';
    }

    public void ToggleMode()
    {
        // Only the typed digits and the display are cleared; firstNumber and currentOperation
        // carry over into the new mode.
        isPinMode = !isPinMode;
        currentInput = "";
        inputField.text = isPinMode ? "" : "";
    }
}
