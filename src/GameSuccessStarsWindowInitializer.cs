/*
 * Sets up the star screen shown after a level is won. It first points the continue button's trip
 * home at the dungeon screen when a dungeon has just been finished for the first time, then starts
 * the stars display, and after three seconds reveals the buttons through a coroutine.
 */
using UnityEngine;
using System.Collections;

public class GameSuccessStarsWindowInitializer : WindowInitializer {
    private const float BUTTON_REVEAL_DELAY = 3.0f;

    public ActionBase ButtonsRevealAction;
    public GameSuccessStarsInitializer GameSuccessStarsInitializer;
    public GotoHomeAction GotoHomeAction;

    public override void Initialize() {
        SetupContinueButtonDestination();
        GameSuccessStarsInitializer.Initialize();
        StartCoroutine(WaitThenRevealButtons());
    }

    private void SetupContinueButtonDestination() {
        // The flags change only when both conditions hold; otherwise the GotoHomeAction keeps
        // whatever values it was configured with.
        if (HasCompletedDungeon) {
            GotoHomeAction.ReturnToLevelScreen = false;
            GotoHomeAction.ReturnToDungeonScreen = true;
        }
    }

    private IEnumerator WaitThenRevealButtons() {
        yield return new WaitForSeconds(BUTTON_REVEAL_DELAY);
        ButtonsRevealAction.Act();
    }

    private bool HasCompletedDungeon {
        get {
            return GameStatistics.FirstCompletion && GameOptions.GameRules.CurrentDungeon.HasBeenCompleted;
        }
    }
}
