/*
 * Holds a date as a string so it can be edited as text in the Unity inspector. The string is
 * parsed into a DateTime each time Value is read, and it comes with fixed early and late bounds.
 */
using System;
using System.Globalization;

[Serializable]
public class InspectableDateTime {
    public string ProxyDate;

    public InspectableDateTime(string date) {
        ProxyDate = date;
    }

    public DateTime Value {
        get {
            try {
                // Parsed in the invariant culture, so the month-first strings below read the same on
                // every device.
                return DateTime.Parse(ProxyDate, CultureInfo.InvariantCulture);
            }
            catch (FormatException e) {
                // A parse failure is rethrown as a general Exception whose message includes the
                // bad string.
                throw new Exception("Could not parse date: " + ProxyDate + " " + e);
            }
        }
    }

    /// <summary>
    /// A new instance is built on each access, so callers never share or change one bound object.
    /// </summary>
    public static InspectableDateTime BeginningOfTime {
        get {
            return new InspectableDateTime("1/1/1970");
        }
    }

    public static InspectableDateTime EndOfTime {
        get {
            return new InspectableDateTime("12/31/2050");
        }
    }
}
