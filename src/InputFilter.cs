/*
 * Smooths the raw accelerometer reading, scales it by Sensitivity and clamps x. It publishes the
 * result in Input once per frame for other components to read.
 */
using UnityEngine;

public class InputFilter : MonoBehaviour {
    public Vector3 Input;
    private Vector3 accel;
    public AccelerometerAdapter AccelerometerAdapter;

    public float Filter = 20.0f;
    public float Sensitivity = 4.0f;
    public float XClamp = 3.0f;

	void Start() {
        // Seeding with the current reading keeps the filter from sliding in from zero on the first
        // frames.
        accel = AccelerometerAdapter.Input;
	}
	
	void Update() {
        // The blend factor is Filter × deltaTime. At 20 and 60 fps that is about 0.33, so each
        // frame covers a third of the remaining gap. Vector3.Lerp clamps it at 1, so at very low
        // frame rates the value snaps to the raw input.
        accel = Vector3.Lerp(accel, AccelerometerAdapter.Input, Filter * Time.deltaTime);
        Vector3 sensitive = accel * Sensitivity;
        // Only x is clamped. Raw x 1.0 × 4 gives 4, which becomes 3; y and z pass through scaled
        // but unbounded.
        sensitive.x = Mathf.Clamp(sensitive.x, -XClamp, XClamp);
        Input = sensitive;
    }
}
