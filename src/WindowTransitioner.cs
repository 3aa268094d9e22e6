using UnityEngine;

public class WindowTransitioner : MonoBehaviour {
    /// <summary>
    /// Activates the window, then runs its WindowInitializer if it has one.
    /// </summary>
    public void Show() {
        gameObject.SetActive(true);
        WindowInitializer windowInitializer = GetComponent<WindowInitializer>();
        if (windowInitializer != null) {
            windowInitializer.Initialize();
        }
    }

    public void Hide() {
        gameObject.SetActive(false);
    }
}
