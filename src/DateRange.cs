/*
 * A serializable span between two inspectable times, unbounded by default. Contains includes both
 * ends, and DaysLeft counts whole local calendar days to the end date, e.g. 0 if it ends today and
 * -1 if it ended yesterday.
 */
using UnityEngine;
using System;

[Serializable]
public class DateRange {
  public InspectableDateTime StartTime = InspectableDateTime.BeginningOfTime;
  public InspectableDateTime EndTime   = InspectableDateTime.EndOfTime;

  public bool Contains(DateTime other) {
    return StartTime.Value <= other && other <= EndTime.Value;
  }

  public int DaysLeft() {
    return (int)EndTime.Value.Date.Subtract(DateTime.Now.Date).TotalDays;
  }
}
