using OnePF;
using UnityEngine;
using Xunit;

public class HomeTests : EngineTest {
  static WindowTransitioner Win() { var w = Add<WindowTransitioner>(); w.gameObject.SetActive(false); return w; }

  [Fact]
  public void GotoHomeOpensLevelSelect() {
    WindowTransitioner level = null;
    Host.RegisterScene("Home", () => {
      var h = Add<HomeInitializer>();
      h.StoreEventController = Add<StoreEventController>(); h.OpenIabInitializer = Add<OpenIabInitializer>(); h.AppConfigUpdater = Add<AppConfigUpdater>();
      var nav = h.NavigationController = Add<NavigationController>();
      var push = Add<PushWindowAction>();
      push.NavigationController = nav; push.Window = level = Win();
      (nav.StartingWindow = Win()).gameObject.AddComponent<HomeMainWindowInitializer>().TransitionToLevelSelectionAction = push;
    });
    Add<SceneTransitioner>("SceneTransitioner");
    OpenIAB.Catalogue.Add(new SkuDetails { Sku = "coins.2500", Price = "$9" });
    var go = Add<GotoHomeAction>();
    go.ReturnToLevelScreen = true; go.Act();
    Host.Frame();
    OpenIAB.Catalogue.Clear();
    Assert.Equal("$9", IapInventory.Instance.GetPrice("coins.2500"));
    Assert.True(level.gameObject.activeSelf);
    Assert.False(HomeOptions.ShouldInitializeWithLevelSelectScreen);
  }

  [Theory, InlineData(true), InlineData(false)]
  public void UiStartsOnLevelSelect(bool flag) {
    HomeOptions.ShouldInitializeWithLevelSelectScreen = flag;
    var ui = Add<HomeUiInitializer>();
    var nav = ui.NavigationController = Add<NavigationController>();
    nav.StartingWindow = Win(); ui.LevelSelectWindow = Win(); ui.Initialize();
    Assert.Equal(flag, ui.LevelSelectWindow.gameObject.activeSelf);
    Assert.Equal(!flag, nav.StartingWindow.gameObject.activeSelf);
    Assert.False(HomeOptions.ShouldInitializeWithLevelSelectScreen);
  }
}
