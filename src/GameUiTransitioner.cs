/*
 * A scene-wide access point that pushes the death flyover, failure or pre-success window onto the
 * game's navigation stack. Initialize must run before any transition so that the navigation
 * controller is ready.
 */
using UnityEngine;

public class GameUiTransitioner : MonoBehaviour {
    private static GameUiTransitioner instance;

    public NavigationController NavigationController;
    public WindowTransitioner DeathFlyoverWindow;
    public WindowTransitioner FailureWindow;
    public WindowTransitioner PreSuccessWindow;

    /// <summary>
    /// The component is located the first time it is asked for and then cached. This needs a scene
    /// object tagged "GameUITransitioner" that carries the component.
    /// </summary>
    public static GameUiTransitioner Instance {
        get {
            if (instance == null) {
                instance = GameObject.FindWithTag("GameUITransitioner").GetComponent<GameUiTransitioner>();
            }
            return instance;
        }
    }

    public void Initialize() {
        NavigationController.Initialize();
    }

    public void TransitionToDeathFlyover() {
        NavigationController.Push(DeathFlyoverWindow);
    }

    public void TransitionToFailure() {
        NavigationController.Push(FailureWindow);
    }

    public void TransitionToSuccess() {
        NavigationController.Push(PreSuccessWindow);
    }
}
