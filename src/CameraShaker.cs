/*
 * Global access point that forwards Shake to a GameObjectShaker. The instance is found once by the
 * CameraShaker tag and then cached.
 */
using UnityEngine;

public class CameraShaker : MonoBehaviour {
    private static CameraShaker instance;
    public GameObjectShaker GameObjectShaker;

    public static CameraShaker Instance {
        get {
            if (instance == null) {
                instance = GameObject.FindWithTag("CameraShaker").GetComponent<CameraShaker>();
            }
            return instance;
        }
    }

    public void Shake() {
        GameObjectShaker.Shake();
    }
}
