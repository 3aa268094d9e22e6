/*
 * Checks that a dialog display action writes its message into the window's label and activates the
 * window. The action has no reference set and the displayer is reachable only by its
 * DialogDisplayer tag. A dismiss action given the same window must then deactivate it.
 */
using Xunit;

public class DialogTests : EngineTest {
  [Fact]
  public void DisplayThenDismiss() {
    var window = Add<WindowTransitioner>();
    // The window starts inactive, so the activeSelf check after Act can only pass if displaying
    // switched it on.
    window.gameObject.SetActive(false);
    var initializer = window.gameObject.AddComponent<DialogWindowInitializer>();
    initializer.UILabel = window.gameObject.AddComponent<UILabel>();
    var displayer = Add<DialogDisplayer>("DialogDisplayer");
    displayer.WindowTransitioner = window;
    displayer.DialogWindowInitializer = initializer;
    var display = Add<DialogDisplayAction>();
    display.Message = "Hi";
    display.Act();
    Assert.Equal("Hi", initializer.UILabel.text);
    Assert.True(window.gameObject.activeSelf);
    var dismiss = Add<DismissWindowAction>();
    dismiss.WindowTransitioner = window;
    dismiss.Act();
    Assert.False(window.gameObject.activeSelf);
  }
}
