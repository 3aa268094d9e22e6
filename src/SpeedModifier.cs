/*
 * Holds three serializable floats: a starting speed, a target speed and an acceleration time.
 */
using System;

[Serializable]
public class SpeedModifier {
    public float StartingSpeed;
    public float TargetSpeed;
    public float AccelerationTime;
}
