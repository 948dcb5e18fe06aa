using System;
using UnityEngine;
using UnityEngine.UI;

public class DateTimeCalculator : MonoBehaviour
{
    // Current date time
    private DateTime currentDate;
    private DateTime oldDate;
    //  A time interval
    private TimeSpan difference;

    // Use this for initialization
    void Start()
    {
        // With no saved time the button shows at once. A saved value must be numeric text for
        // DateTime.FromBinary, or Convert.ToInt64 throws.
        if (!PlayerPrefs.HasKey("sysStringNew"))
        {
            GetComponent<Button>().enabled = true;
            GetComponent<Image>().enabled = true;

            return;
        }
        //get the current date time
        currentDate = DateTime.Now;
        // Read the saved time as an int64
        long savedTime = Convert.ToInt64(PlayerPrefs.GetString("sysStringNew"));

        // Convert it back to a DateTime
        DateTime oldDate = DateTime.FromBinary(savedTime);
        print("oldDate: " + oldDate);

        // Calculate a time difference according to the current date and the date of saving
        difference = currentDate.Subtract(oldDate);
        print("Difference: " + difference);
        print("total hours: " + difference.TotalHours);

        // Enable the button after more than 23 hours
        if (difference.TotalHours > 23)
        {
            // The button shows only after more than 23 hours. For example, 23.5 hours enables it
            // but exactly 23 does not. A clock set backwards gives a negative difference and
            // leaves it hidden.
            GetComponent<Button>().enabled = true;
            GetComponent<Image>().enabled = true;
        }
    }

    void OnApplicationQuit()
    {
        if (difference.TotalHours > 23)
        {
        }
    }
}
