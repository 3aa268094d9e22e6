/*
 * Snaps the camera's local offset between two preset positions on a dolly.
 */
using UnityEngine;

public class CameraDolly : MonoBehaviour {
    private static CameraDolly instance;
    public Transform Camera;
    public Vector3 SlowPosition;
    public Vector3 FastPosition;

    public static CameraDolly Instance {
        get {
            if (instance == null) {
                // Cached after the first lookup, which needs an object tagged CameraDolly in the
                // loaded scene.
                instance = GameObject.FindWithTag("CameraDolly").GetComponent<CameraDolly>();
            }
            return instance;
        }
    }

    public void SlowMode() {
        Camera.localPosition = SlowPosition;
    }

    public void FastMode() {
        Camera.localPosition = FastPosition;
    }
}
