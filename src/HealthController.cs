/*
 * A tagged scene-wide entry point for player damage. Taking damage goes straight to the death
 * controller.
 */
using UnityEngine;

public class HealthController : MonoBehaviour {
    private static HealthController instance;

    public static HealthController Instance {
        get {
            if (instance == null) { 
                instance = GameObject.FindWithTag("HealthController").GetComponent<HealthController>();
            }
            return instance;
        }
    }

    /// <summary>
    /// There is no health count here: a single call to TakeDamage kills.
    /// </summary>
    public void TakeDamage() {
        DudeDeathController.Instance.Die();
    }
}
