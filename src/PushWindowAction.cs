/// <summary>
/// Pushes Window onto NavigationController's stack, which hides the current window.
/// </summary>
public class PushWindowAction : ActionBase {
    public NavigationController NavigationController;
    public WindowTransitioner Window;

    public override void Act() {
        NavigationController.Push(Window);
    }
}
