using UnityEngine;
using Xunit;

public class DeathTests : EngineTest {
  int acts;
  GameObject fly, main;
  DeathFlyoverAnimator anim;
  DudeAnimator dude;

  public DeathTests() {
    var d = Add<DudeDeathController>("Dolly");
    (d.PlayerTransform = d.transform).position = new Vector3(1, 0, 30);
    d.GameEnder = Add<GameEnder>();
    d.DudePropeller = Add<DudePropeller>();
    d.DeathSkidSpeedModifier = new SpeedModifier();
    d.BloodSpawnAction = d.DeathSoundEffect = Act(() => { });
    (dude = d.DudeAnimator = Add<DudeAnimator>()).SpriteRenderer = Add<SpriteRenderer>();
    var c = Add<Character>();
    c.RunSpritePrefix = "dude_run_"; c.DieSpritePrefix = "dude_die_";
    c.WinSpritePrefix = "dude_win_"; c.SlowSpritePrefix = "dude_slow_";
    dude.Initialize(c);
    main = Add<Camera>("MainCamera").gameObject;
    (fly = Add<Camera>().gameObject).transform.localPosition = new Vector3(0, 5, -10);
    fly.SetActive(false);
    var ui = Add<GameUiTransitioner>("GameUITransitioner");
    ui.NavigationController = Add<NavigationController>();
    var w = Add<DeathFlyoverWindowInitializer>();
    ui.DeathFlyoverWindow = w.gameObject.AddComponent<WindowTransitioner>();
    w.gameObject.SetActive(false);
    w.PostAnimationAction = Act(() => acts++);
    anim = w.DeathFlyoverAnimator = Add<DeathFlyoverAnimator>();
    w.FlyoverCamera = anim.FlyoverCamera = fly.GetComponent<Camera>();
    (anim.ScreenFlasher = Add<ScreenFlasher>()).UISprite = Add<UISprite>();
    anim.CameraObstructionRemover = Add<CameraObstructionRemover>();
    (anim.ReverseSoundEffectPlayer = Add<SoundEffectPlayer>()).AudioSource = Add<AudioSource>();
  }

  static ActionBase Act(System.Action a) { var x = Add<CallbackAction>(); x.Initialize(a); return x; }

  [Fact]
  public void DieThenFlyoverLandsOnPlayerAndActsOnce() {
    DudeDeathController.Instance.Die();
    Host.Advance(1.9f);
    Assert.Equal("dude_die_0", dude.SpriteRenderer.sprite.name);
    Assert.False(fly.activeSelf);
    Host.Advance(0.2f);
    Assert.True(fly.activeSelf);
    Assert.False(main.activeSelf);
    Assert.Equal(0, acts);
    Host.Advance(3.5f);
    Assert.Equal(new Vector3(1, 5, 20), fly.transform.position);
    Assert.Equal(1, acts);
  }

  [Fact]
  public void SkipLandsAndActsAtOnceNotAgain() {
    DudeDeathController.Instance.Die();
    Host.Advance(2.5f);
    anim.Skip();
    Assert.Equal(1, acts);
    Host.Advance(4);
    Assert.Equal(1, acts);
    Assert.Equal(new Vector3(1, 5, 20), fly.transform.position);
  }
}
