using UnityEngine;
using UnityEngine.UI;
using System;

public class deathclock : MonoBehaviour
{
    public InputField birthdayInput;  
    public Text resultText;           
    public float delaytime;

    public void GenerateRandomFutureDate()
    {
        
        // The parsed birthday only decides whether a result is shown; its value is not used.
        // Accepted formats follow the current culture.
        if (DateTime.TryParse(birthdayInput.text, out DateTime birthday))
        {
            // Get today's date as a DateTime
            DateTime today = DateTime.Now;

            // Generate a random number between 1 and 10 for years
            int randomYears = UnityEngine.Random.Range(1, 11);

            // Add the random years to today's date
            DateTime futureDate = today.AddYears(randomYears);

            // Generate a random number between 1 and 12 for the month (1 is January, 12 is December)
            int randomMonth = UnityEngine.Random.Range(1, 13);

            // Generate a random number between 1 and the number of days in that month
            int daysInMonth = DateTime.DaysInMonth(futureDate.Year, randomMonth);
            // DaysInMonth accounts for leap years, e.g. February gives 29 in a leap year. The year
            // is always later than today's, so the date is always in the future.
            int randomDay = UnityEngine.Random.Range(1, daysInMonth + 1); // Random day between 1 and max days in that month

            // Return only a future date
            DateTime randomFutureDate = new DateTime(futureDate.Year, randomMonth, randomDay);


            resultText.text = "Your Last Day Will Be... " + randomFutureDate.ToString("MM/dd/yyyy");
        }
        else
        {
            resultText.text = "Invalid birthday. Please enter a valid date. MM DD YYYY";
        }
    }

 
}
