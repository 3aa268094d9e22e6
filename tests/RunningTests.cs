using UnityEngine;
using Xunit;

public class RunningTests : EngineTest {
  [Fact]
  public void TiltMovesDudeAlongX() {
    var f = Add<InputFilter>();
    f.AccelerometerAdapter = Add<AccelerometerAdapter>();
    var c = Add<DudeController>(); c.InputFilter = f;
    var dude = c.Dude = c.transform;
    dude.localPosition = new Vector3(1, 2, 3);
    void At(float x) => Assert.Equal(new Vector3(x, 2, 3), dude.localPosition);
    Host.Frame();
    Host.Acceleration = new Vector3(0.5f, 0.7f, 0.3f);
    Host.Frame(); At(1 + 2 / 3f);
    Host.Advance(1); At(3);
    Host.Acceleration = new Vector3(-2, 0, 0);
    Host.Advance(1); At(-2);
  }

  [Theory, InlineData("die"), InlineData("win")]
  public void AnimatorRunsThenKeepsPose(string pose) {
    var ch = Add<Character>();
    ch.RunSpritePrefix = "dude_run_";
    ch.DieSpritePrefix = "dude_die_";
    ch.WinSpritePrefix = "dude_win_";
    ch.SlowSpritePrefix = "dude_slow_";
    var a = Add<DudeAnimator>();
    var r = a.SpriteRenderer = Add<SpriteRenderer>();
    a.Initialize(ch);
    void Shows(float t, string s) { Host.Advance(t); Assert.Equal("dude_" + s, r.sprite.name); }
    Shows(0.1f, "run_0");
    Shows(0.05f, "run_1");
    Shows(0.15f, "run_0");
    if (pose == "die") a.Die(); else a.Win();
    a.Run(); a.Slow();
    Shows(0.125f, pose + "_0");
  }

  [Fact]
  public void BrakeSlowsThenFast() {
    var p = Add<DudePropeller>();
    var d = Add<CameraDolly>("CameraDolly");
    var cam = d.Camera = d.transform;
    d.SlowPosition = Vector3.up;
    var b = Add<DudeBraker>(); b.DudePropeller = p;
    b.BrakeSpeedModifier = new SpeedModifier { StartingSpeed = 2, TargetSpeed = 10, AccelerationTime = 1 };
    Host.Frame();
    Events.instance.Raise(new BrakeEvent());
    Host.Advance(0.5f);
    Assert.Equal(6, p.CurrentSpeed, 3);
    Assert.Equal(Vector3.up, cam.localPosition);
    Host.Advance(0.55f);
    Assert.Equal(10, p.CurrentSpeed);
    Assert.Equal(Vector3.zero, cam.localPosition);
  }
}
