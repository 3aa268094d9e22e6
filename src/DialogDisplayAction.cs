/// <summary>
/// Shows its Message through the tag-located dialog displayer when the action runs.
/// </summary>
public class DialogDisplayAction : ActionBase {
  public string Message = string.Empty;

  public override void Act() {
    DialogDisplayer.Instance.Display(Message);
  }
}
