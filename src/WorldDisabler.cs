/*
 * Deactivates each GameObject in Targets. The instance is found by its WorldDisabler tag on first
 * access and cached in a static field.
 */
using UnityEngine;

public class WorldDisabler : MonoBehaviour {
    private static WorldDisabler instance;
    public GameObject[] Targets;

    public static WorldDisabler Instance {
        get {
            if (instance == null) {
                instance = GameObject.FindWithTag("WorldDisabler").GetComponent<WorldDisabler>();
            }
            return instance;
        }
    }

    public void Disable() {
        foreach (GameObject target in Targets) {
            target.SetActive(false);
        }
    }
}
