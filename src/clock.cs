using UnityEngine;
using UnityEngine.UI;


public class clock : MonoBehaviour
{
       public Text clockText;

    /// <summary>
    /// "hh" is 12-hour with no AM/PM, so 14:05 shows 02:05.
    /// </summary>
    void Update()
    {
        // Get the current time in 12-hour format
        string currentTime = System.DateTime.Now.ToString("hh:mm");

        // Update the Text component with the current time
        clockText.text = currentTime;
    }
}
