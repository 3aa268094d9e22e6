using Xunit;

public class DialogTests : EngineTest {
  [Fact]
  public void DisplayThenDismiss() {
    var w = Add<WindowTransitioner>();
    w.gameObject.SetActive(false);
    var i = w.gameObject.AddComponent<DialogWindowInitializer>();
    i.UILabel = w.gameObject.AddComponent<UILabel>();
    var d = Add<DialogDisplayer>("DialogDisplayer");
    d.WindowTransitioner = w; d.DialogWindowInitializer = i;
    var s = Add<DialogDisplayAction>();
    s.Message = "Hi"; s.Act();
    Assert.Equal("Hi", i.UILabel.text);
    Assert.True(w.gameObject.activeSelf);
    var h = Add<DismissWindowAction>();
    h.WindowTransitioner = w; h.Act();
    Assert.False(w.gameObject.activeSelf);
  }
}
