/*
 * Moves this object forward along z at CurrentSpeed each frame, starting at MaxSpeed. A
 * SpeedModifier given to ModifySpeed ramps the speed linearly and stays in effect afterward.
 */
using UnityEngine;

public class DudePropeller : MonoBehaviour {
    private static DudePropeller instance;
    public float MaxSpeed;

    private SpeedModifier modifier;
    private float modifierTime;

    public static DudePropeller Instance {
        get {
            if (instance == null) {
                instance = GameObject.FindWithTag("DudePropeller").GetComponent<DudePropeller>();
            }
            return instance;
        }
    }

    public float CurrentSpeed { get; private set; }

    void Start() {
        CurrentSpeed = MaxSpeed;
    }

    /// <summary>
    /// Moves the dolly along z. A modifier takes the speed from its StartingSpeed to its
    /// TargetSpeed over its AccelerationTime.
    /// </summary>
    void Update() {
        if (modifier != null) {
            modifierTime += Time.deltaTime;
            // Lerp clamps its fraction to 1, so once AccelerationTime has passed the speed holds
            // at TargetSpeed; for example, 10 to 0 over 0.5 s gives 5 at 0.25 s.
            CurrentSpeed = Mathf.Lerp(modifier.StartingSpeed, modifier.TargetSpeed, modifierTime / modifier.AccelerationTime);
        }
        transform.position += Vector3.forward * CurrentSpeed * Time.deltaTime;
    }

    public void ModifySpeed(SpeedModifier modifier) {
        this.modifier = modifier;
        // Resetting the clock restarts the ramp from StartingSpeed, even if another modifier was
        // running.
        modifierTime = 0f;
        CurrentSpeed = modifier.StartingSpeed;
    }
}
