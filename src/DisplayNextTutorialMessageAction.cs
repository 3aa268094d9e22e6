/// <summary>
/// Advances the tutorial message sequencer to its next message when the action runs.
/// </summary>
public class DisplayNextTutorialMessageAction : ActionBase {
  public override void Act() {
    TutorialMessageSequencer.Instance.DisplayNextMessage();
  }
}
