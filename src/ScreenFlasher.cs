/// <summary>
/// A flash is the WhiteFader's show-then-fade on its own sprite.
/// </summary>
public class ScreenFlasher : WhiteFader {
    public void Flash() {
        ShowThenFade();
    }
}
