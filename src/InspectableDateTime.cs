using System;

/// <summary>
/// The date is stored as a string so the inspector can edit it. It is parsed on every read of
/// Value.
/// </summary>
[Serializable]
public class InspectableDateTime {
    public string ProxyDate;

    public InspectableDateTime(string date) {
        ProxyDate = date;
    }

    public DateTime Value {
        get {
            try {
                // DateTime.Parse uses the current culture. The month-first strings below depend on
                // that.
                return DateTime.Parse(ProxyDate);
            }
            catch (FormatException e) {
                throw new Exception("Could not parse date: " + ProxyDate + " " + e);
            }
        }
    }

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
