using System.Collections.Generic;
using UnityEngine;

public class NavigationController : MonoBehaviour {
    public WindowTransitioner StartingWindow;

    private Stack<WindowTransitioner> windows = new Stack<WindowTransitioner>();

    public void Initialize() {
        Initialize(StartingWindow);
    }

    /// <summary>
    /// Starts a new stack with window at its bottom.
    /// </summary>
    public void Initialize(WindowTransitioner window) {
        windows.Clear();
        Push(window);
    }

    /// <summary>
    /// Hides the current window and shows window on top of it.
    /// </summary>
    public void Push(WindowTransitioner window) {
        if (windows.Count > 0) {
            windows.Peek().Hide();
        }
        windows.Push(window);
        window.Show();
    }
}
