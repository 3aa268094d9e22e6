using System.Linq;
using UnityEngine;
using Xunit;
using S = GameStatistics;

public class WinTests : EngineTest {
  static ActionBase Act(System.Action a = null) { var x = Add<CallbackAction>(); x.Initialize(a ?? (() => { })); return x; }

  static GameObject Off(Component c) {
    c.gameObject.SetActive(false);
    return c.gameObject;
  }

  [Theory]
  [InlineData(false, 50, 80)]
  [InlineData(true, 90, 90)]
  public void AscendPaysWinsShowsSuccessRecordsCompletes(bool again, int oldHigh, int high) {
    var ps = PlayerSettings.Instance;
    if (again) ps.CompleteLevel("1-1");
    GameOptions.GameRules.CurrentLevel.IsTutorial = again;
    ps.SetHighScore("1-1", oldHigh);
    S.CoinsCollected = 40;
    var a = Add<DudeAscensionController>("Dolly");
    a.PlayerAscensionEffect = Add<ParticleSystem>();
    a.GameEnder = Add<GameEnder>();
    (a.SoundEffectPlayer = Add<SoundEffectPlayer>()).AudioSource = Add<AudioSource>();
    a.DudeAccelerationAction = Act();
    a.DudeShadow = new GameObject();
    (a.DudeAnimator = Add<DudeAnimator>()).SpriteRenderer = Add<SpriteRenderer>();
    Add<WhiteFader>("WhiteFader").UISprite = Add<UISprite>();
    Add<WorldDisabler>("WorldDisabler").Targets = new GameObject[0];
    var ui = Add<GameUiTransitioner>("GameUITransitioner");
    ui.NavigationController = Add<NavigationController>();
    var w = Add<GameSuccessWindowInitializer>();
    ui.PreSuccessWindow = w.gameObject.AddComponent<WindowTransitioner>();
    bool? monk = null;
    w.MonkAnimationAction = Act(() => monk = true);
    w.TutorialAnimationAction = Act(() => monk = false);
    var stats = Off((w.NavigationController = Add<NavigationController>()).StartingWindow = Add<WindowTransitioner>());
    DudeAscensionController.Instance.Ascend();
    Assert.Equal(40, ps.Coins);
    Assert.Equal(80, S.CoinsCollected);
    Assert.Equal("Foreground", a.DudeAnimator.SpriteRenderer.sortingLayerName);
    Assert.True(stats.activeSelf);
    Assert.Equal(!again, monk);
    Assert.Equal(high, ps.GetHighScore("1-1"));
    Assert.True(ps.HasCompletedLevel("1-1"));
    Assert.Equal(!again, S.FirstCompletion);
  }

  [Fact]
  public void StatsCountThenNextWindowAfter3s() {
    S.CoinsCollected = 6;
    S.EnemiesKilledCount = 3;
    var w = Add<GameSuccessStatsWindowInitializer>();
    var b = new CountBounceAnimation[3];
    for (int i = 0; i < 3; i++) {
      (b[i] = Add<CountBounceAnimation>()).MovementAction = Act();
      (b[i].CountAction = Add<CountAction>()).UILabel = Add<UILabel>();
    }
    w.ScoreBounceAnimation = b[0]; w.CoinsBounceAnimation = b[1]; w.KillsBounceAnimation = b[2];
    var next = w.NextWindowAction = Add<PushWindowAction>();
    next.NavigationController = Add<NavigationController>();
    var win = Off(next.Window = Add<WindowTransitioner>());
    w.Initialize();
    Host.Advance(2.9f);
    Assert.Equal(new[] { "9", "6", "3" }, b.Select(x => x.CountAction.UILabel.text));
    Assert.False(win.activeSelf);
    Host.Advance(0.2f);
    Assert.True(win.activeSelf);
  }

  [Theory]
  [InlineData(true, true, 50, 2, true)]
  [InlineData(true, false, 9, 0, false)]
  [InlineData(false, true, 100, 3, false)]
  public void StarsContinueToDungeonButtonsAfter3s(bool first, bool done, int score, int stars, bool dungeon) {
    S.FirstCompletion = first;
    if (done) PlayerSettings.Instance.CompleteLevel("1-1");
    S.CoinsCollected = score;
    var shown = false;
    var w = Add<GameSuccessStarsWindowInitializer>();
    w.ButtonsRevealAction = Act(() => shown = true);
    var s = w.GameSuccessStarsInitializer = Add<GameSuccessStarsInitializer>();
    s.Stars = new[] { new GameObject(), new GameObject(), new GameObject() };
    w.GotoHomeAction = Add<GotoHomeAction>();
    w.Initialize();
    Assert.Equal(stars, s.Stars.Count(o => o.activeSelf));
    Assert.Equal(dungeon, w.GotoHomeAction.ReturnToDungeonScreen);
    Host.Advance(2.9f);
    Assert.False(shown);
    Host.Advance(0.2f);
    Assert.True(shown);
  }
}
