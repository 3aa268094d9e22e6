/*
 * Opens the home screen that was requested through the HomeOptions flags. Each flag is cleared
 * once it is used.
 */
using UnityEngine;

public class HomeMainWindowInitializer : WindowInitializer {
    public ActionBase TransitionToDungeonSelectionAction;
    public ActionBase TransitionToLevelSelectionAction;
    public ActionBase TransitionToOptionsAction;

    public override void Initialize() {
        // The flags are checked in priority order: dungeon, then level, then options. Only the
        // first flag that is set gets used and cleared. If both the dungeon and level flags are
        // true, the dungeon screen opens and the level flag stays true for a later Initialize.
        if (HomeOptions.ShouldInitializeWithDungeonSelectScreen) {
            TransitionToDungeonSelectionAction.Act();
            HomeOptions.ShouldInitializeWithDungeonSelectScreen = false;
        }
        else if (HomeOptions.ShouldInitializeWithLevelSelectScreen) {
            TransitionToLevelSelectionAction.Act();
            HomeOptions.ShouldInitializeWithLevelSelectScreen = false;
        } else if (HomeOptions.ShouldInitializeWithOptionsScreen) {
            TransitionToOptionsAction.Act();
            HomeOptions.ShouldInitializeWithOptionsScreen = false;
        }
    }
}
