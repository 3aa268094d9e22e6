/*
 * Writes the three home-screen start flags into HomeOptions and then loads the "Home" scene, where
 * they choose the first screen shown.
 */
using UnityEngine;

public class GotoHomeAction : ActionBase {
    private const string SCENE = "Home";

    public bool ReturnToDungeonScreen;
    public bool ReturnToLevelScreen;
    public bool ReturnToOptionsScreen;

    public override void Act() {
        // All three flags are written on every call, so a false value here also clears a flag left
        // over from an earlier trip home.
        HomeOptions.ShouldInitializeWithDungeonSelectScreen = ReturnToDungeonScreen;
        HomeOptions.ShouldInitializeWithLevelSelectScreen = ReturnToLevelScreen;
        HomeOptions.ShouldInitializeWithOptionsScreen = ReturnToOptionsScreen;
        SceneTransitioner.Instance.TransitionTo(SCENE);
    }
}
