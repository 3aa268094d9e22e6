using UnityEngine;

public class AppConfigUpdater : MonoBehaviour {
    public void UpdateConfig() {
        // There is no config source in this build.
    }
}
