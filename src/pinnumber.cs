/*
 * Sets a four-digit PIN from an InputField. Start makes the field accept digits only and gives it
 * focus. When editing ends with exactly four characters that parse as an integer, the PIN is saved
 * in a static field and the lock sprite changes to the unlocked one. The settings screen then
 * closes, and a target object is hidden two seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class pinnumber : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares the saved PIN and it survives scene loads until the
    /// application exits.
    /// </summary>
    public static string storedPin = "";
    public InputField inputField;
    public GameObject targetObject;
    public GameObject locksprite;
    public GameObject unlocksprite;
    public GameObject settingsscreen;

    void Start()
    {
        inputField.characterValidation = InputField.CharacterValidation.Integer;


        SetFocusOnInputField();

        inputField.onEndEdit.AddListener(OnInputEndEdit);
    }

    void SetFocusOnInputField()
    {
        UnityEngine.EventSystems.EventSystem.current.SetSelectedGameObject(inputField.gameObject);
    }

    void OnInputEndEdit(string input)
    {
        // A three-digit entry such as 123 fails the length check and leaves everything unchanged.
        if (input.Length == 4 && int.TryParse(input, out int pin))
        {
            storedPin = input;
            Debug.Log("PIN stored");
            // The coroutine runs on this component, so it stops if this GameObject is deactivated
            // before the two seconds pass.
            StartCoroutine(DeactivateAfterDelay());
            locksprite.SetActive(false);
            unlocksprite.SetActive(true);
            settingsscreen.SetActive(false);
        }
    }

    IEnumerator DeactivateAfterDelay()
    {
        yield return new WaitForSeconds(2);

        targetObject.SetActive(false);
    }

    public static string GetStoredPin()
    {
        return storedPin;
    }
}
