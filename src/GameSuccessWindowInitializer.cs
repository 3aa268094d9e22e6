/*
 * Starts the win window's navigation and then plays one of two animations, picked by whether the
 * current level is a tutorial.
 */
using UnityEngine;

public class GameSuccessWindowInitializer : WindowInitializer {
    public NavigationController NavigationController;
    public ActionBase MonkAnimationAction;
    public ActionBase TutorialAnimationAction;

    public override void Initialize() {
        NavigationController.Initialize();
        AnimationAction.Act();
    }

    /// <summary>
    /// Tutorial levels get TutorialAnimationAction; every other level gets MonkAnimationAction.
    /// </summary>
    private ActionBase AnimationAction {
        get {
            return GameOptions.GameRules.CurrentLevel.IsTutorial ? TutorialAnimationAction : MonkAnimationAction;
        }
    }
}
