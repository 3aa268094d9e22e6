/*
 * Loads the Game scene and checks the death sequence. After Die the dude shows his first die
 * sprite. The flyover camera stays off until about 2 s and then replaces the main camera. The
 * flyover ends 3 above and 6 behind the dude, and the post-animation action runs exactly once.
 * Skip must reach that same end at once and must not trigger a second call.
 */
using UnityEngine;
using Xunit;

public class DeathTests : EngineTest {
  int acts;
  Transform dude;
  GameObject mainCamera;
  Transform flyoverCamera;
  DeathFlyoverAnimator animator;

  public DeathTests() {
    Load("Game");
    dude = DudeDeathController.Instance.PlayerTransform;
    mainCamera = Camera.main.gameObject;
    var window = GameUiTransitioner.Instance.DeathFlyoverWindow.GetComponent<DeathFlyoverWindowInitializer>();
    window.PostAnimationAction = Act(() => acts++);
    flyoverCamera = window.FlyoverCamera.transform;
    animator = window.DeathFlyoverAnimator;
  }

  [Fact]
  public void DieThenFlyoverLandsBehindDudeAndActsOnce() {
    DudeDeathController.Instance.Die();
    // 1.9 s and then 2.1 s bracket the moment at about 2 s when the flyover camera switches on.
    Host.Advance(1.9f);
    Assert.Equal("dude_die_0", dude.GetComponent<SpriteRenderer>().sprite.name);
    Assert.False(flyoverCamera.gameObject.activeSelf);
    Host.Advance(0.2f);
    Assert.True(flyoverCamera.gameObject.activeSelf);
    Assert.False(mainCamera.activeSelf);
    Assert.Equal(0, acts);
    Host.Advance(3.5f);
    // By 5.6 s in total the flyover has ended at the dude's position plus (0, 3, -6).
    Assert.Equal(dude.position + new Vector3(0, 3, -6), flyoverCamera.position);
    Assert.Equal(1, acts);
  }

  [Fact]
  public void SkipLandsAndActsAtOnceNotAgain() {
    DudeDeathController.Instance.Die();
    Host.Advance(2.5f);
    animator.Skip();
    Assert.Equal(1, acts);
    Assert.Equal(dude.position + new Vector3(0, 3, -6), flyoverCamera.position);
    // Four more seconds run past the flyover's own end, and the count staying at 1 shows the
    // skipped animation does not call the action again.
    Host.Advance(4);
    Assert.Equal(1, acts);
  }
}
