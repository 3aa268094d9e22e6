/*
 * Wraps Unity's Input.acceleration so that device tilt is read through one component.
 */
using UnityEngine;

public class AccelerometerAdapter : MonoBehaviour {
    public Vector3 Input {
        get { return UnityEngine.Input.acceleration; }
    }
}
