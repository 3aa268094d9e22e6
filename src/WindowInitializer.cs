using UnityEngine;

/// <summary>
/// Fills a window each time its WindowTransitioner shows it.
/// </summary>
public abstract class WindowInitializer : MonoBehaviour {
    public abstract void Initialize();
}
