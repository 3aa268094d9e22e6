/*
 * Checks the level-completion flow. It covers the ascension that pays coins, starts a success
 * animation and records scores. It then checks the stats window counting up before moving on, and
 * the stars window picking a star count and return target before revealing its buttons. Each test
 * sets GameStatistics and PlayerSettings first, then wires components through the Act and Inactive
 * helpers and advances the Host clock.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WinTests : EngineTest {
  /// <summary>
  /// The first row is a first completion, where 80 replaces the old 50. The second is a repeated
  /// tutorial, where 90 stays above 80.
  /// </summary>
  [Theory, InlineData(false, 50, 80), InlineData(true, 90, 90)]
  public void AscendPaysShowsSuccessRecordsCompletes(bool again, int oldHighScore, int highScore) {
    var settings = PlayerSettings.Instance;
    if (again) {
      settings.CompleteLevel("1-1");
    }
    GameOptions.GameRules.CurrentLevel.IsTutorial = again;
    settings.SetHighScore("1-1", oldHighScore);
    GameStatistics.CoinsCollected = 40;
    var ascension = Add<DudeAscensionController>("Dolly");
    ascension.PlayerAscensionEffect = Add<ParticleSystem>();
    ascension.GameEnder = Add<GameEnder>();
    SoundTests.Player(out ascension.SoundEffectPlayer);
    ascension.DudeAccelerationAction = Act(() => { });
    ascension.DudeShadow = new GameObject();
    ascension.DudeAnimator = Add<DudeAnimator>();
    ascension.DudeAnimator.SpriteRenderer = Add<SpriteRenderer>();
    Add<WhiteFader>("WhiteFader").UISprite = Add<UISprite>();
    Add<WorldDisabler>("WorldDisabler").Targets = new GameObject[0];
    var transitioner = Add<GameUiTransitioner>("GameUITransitioner");
    transitioner.NavigationController = Add<NavigationController>();
    var success = Add<GameSuccessWindowInitializer>();
    transitioner.PreSuccessWindow = success.gameObject.AddComponent<WindowTransitioner>();
    // Here true means the monk animation ran, false means the tutorial one ran, and null means
    // neither.
    bool? monk = null;
    success.MonkAnimationAction = Act(() => monk = true);
    success.TutorialAnimationAction = Act(() => monk = false);
    success.NavigationController = Add<NavigationController>();
    success.NavigationController.StartingWindow = Add<WindowTransitioner>();
    var stats = Inactive(success.NavigationController.StartingWindow);
    DudeAscensionController.Instance.Ascend();
    // Ascend adds the 40 collected coins to the wallet and doubles CoinsCollected to 80, which
    // becomes the new high score only if it beats the old one.
    Assert.Equal(40, settings.Coins);
    Assert.Equal(80, GameStatistics.CoinsCollected);
    Assert.Equal("Foreground", ascension.DudeAnimator.SpriteRenderer.sortingLayerName);
    Assert.True(stats.activeSelf);
    // The monk animation is expected only on a first completion that is not a tutorial.
    Assert.Equal(!again, monk);
    Assert.Equal(highScore, settings.GetHighScore("1-1"));
    Assert.True(settings.HasCompletedLevel("1-1"));
    Assert.Equal(!again, GameStatistics.FirstCompletion);
  }

  [Fact]
  public void StatsCountThenNextWindowAfter3s() {
    GameStatistics.CoinsCollected = 6;
    GameStatistics.EnemiesKilledCount = 3;
    var stats = Add<GameSuccessStatsWindowInitializer>();
    var bounces = new[] { Add<CountBounceAnimation>(), Add<CountBounceAnimation>(), Add<CountBounceAnimation>() };
    foreach (var bounce in bounces) {
      bounce.MovementAction = Act(() => { });
      bounce.CountAction = Add<CountAction>();
      bounce.CountAction.UILabel = Add<UILabel>();
    }
    stats.ScoreBounceAnimation = bounces[0];
    stats.CoinsBounceAnimation = bounces[1];
    stats.KillsBounceAnimation = bounces[2];
    var next = stats.NextWindowAction = Add<PushWindowAction>();
    next.NavigationController = Add<NavigationController>();
    next.Window = Add<WindowTransitioner>();
    var nextWindow = Inactive(next.Window);
    stats.Initialize();
    Host.Advance(2.9f);
    // The score label reaches 9 from 6 coins and 3 kills. The coins and kills labels show their
    // own counts.
    Assert.Equal(new[] { "9", "6", "3" }, bounces.Select(bounce => bounce.CountAction.UILabel.text));
    Assert.False(nextWindow.activeSelf);
    Host.Advance(0.2f);
    // The next window opens between 2.9 s and 3.1 s.
    Assert.True(nextWindow.activeSelf);
  }

  [Theory]
  [InlineData(true, true, 50, 2, true)]
  [InlineData(true, false, 9, 0, false)]
  [InlineData(false, true, 100, 3, false)]
  public void StarsContinueToDungeonButtonsAfter3s(bool first, bool completed, int score, int stars, bool toDungeon) {
    GameStatistics.FirstCompletion = first;
    if (completed) {
      PlayerSettings.Instance.CompleteLevel("1-1");
    }
    GameStatistics.CoinsCollected = score;
    var shown = false;
    var window = Add<GameSuccessStarsWindowInitializer>();
    window.ButtonsRevealAction = Act(() => shown = true);
    var starsInitializer = window.GameSuccessStarsInitializer = Add<GameSuccessStarsInitializer>();
    starsInitializer.Stars = new[] { new GameObject(), new GameObject(), new GameObject() };
    window.GotoHomeAction = Add<GotoHomeAction>();
    window.Initialize();
    Assert.Equal(stars, starsInitializer.Stars.Count(star => star.activeSelf));
    Assert.Equal(toDungeon, window.GotoHomeAction.ReturnToDungeonScreen);
    Host.Advance(2.9f);
    // The buttons are still hidden at 2.9 s and revealed by 3.1 s.
    Assert.False(shown);
    Host.Advance(0.2f);
    Assert.True(shown);
  }
}
