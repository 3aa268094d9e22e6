/*
 * Runs TrueAction when the current level has item overrides and FalseAction otherwise.
 */
using UnityEngine;

public class HasItemOverridesConditionalAction : ActionBase {
    public ActionBase TrueAction;
    public ActionBase FalseAction;

    public override void Act() {
        Action.Act();
    }

    private ActionBase Action {
        get {
            // The level is checked again on each Act, so the choice always follows the current
            // level.
            return GameOptions.GameRules.CurrentLevel.HasItemOverrides ? TrueAction : FalseAction;
        }
    }
}
