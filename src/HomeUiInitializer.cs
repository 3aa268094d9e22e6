/*
 * Starts home navigation on the level-select window when that flag is set, and on the default
 * window otherwise.
 */
using UnityEngine;

public class HomeUiInitializer : MonoBehaviour {
    public NavigationController NavigationController;
    public WindowTransitioner LevelSelectWindow;

    public void Initialize() {
        if (HomeOptions.ShouldInitializeWithLevelSelectScreen) {
            NavigationController.Initialize(LevelSelectWindow);
            // The flag is cleared after use, so a later Initialize falls back to the default
            // window.
            HomeOptions.ShouldInitializeWithLevelSelectScreen = false;
        } else {
            NavigationController.Initialize();
        }
    }
}
