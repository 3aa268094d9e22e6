/*
 * Drives the running character one frame at a time through the test Host. It covers tilt moving
 * the character sideways, the looping run sprites and final poses, and a brake that ramps speed
 * and moves the camera. Every reference is wired before the first Host.Frame or Host.Advance.
 */
using UnityEngine;
using Xunit;

public class RunningTests : EngineTest {
  [Fact]
  public void TiltMovesDudeAlongXWithinClamp() {
    var filter = Add<InputFilter>();
    filter.AccelerometerAdapter = Add<AccelerometerAdapter>();
    var controller = Add<DudeController>();
    controller.InputFilter = filter;
    var dude = controller.Dude = controller.transform;
    dude.localPosition = new Vector3(1, 2, 3);
    Host.Frame();
    Host.Acceleration = new Vector3(0.5f, 0.7f, 0.3f);
    Host.Frame();
    // One frame with x tilt 0.5 moves x from 1 by 2/3. The y and z tilt values leave the position
    // untouched.
    Assert.Equal(new Vector3(1 + 2 / 3f, 2, 3), dude.localPosition);
    Host.Advance(1);
    // A further second of tilt stops x at 3, and a strong negative tilt stops it at -2.
    Assert.Equal(new Vector3(3, 2, 3), dude.localPosition);
    Host.Acceleration = new Vector3(-2, 0, 0);
    Host.Advance(1);
    Assert.Equal(new Vector3(-2, 2, 3), dude.localPosition);
  }

  [Theory, InlineData("die"), InlineData("win")]
  public void AnimatorLoopsRunFramesThenKeepsEndPose(string pose) {
    var animator = Add<DudeAnimator>();
    var sprite = animator.SpriteRenderer = Add<SpriteRenderer>();
    animator.Initialize(NewCharacter());
    Assert.Equal("dude_run_0", sprite.sprite.name);
    // Each 0.15 s step flips between run_0 and run_1, so the run is a two-sprite loop.
    Host.Advance(0.15f);
    Assert.Equal("dude_run_1", sprite.sprite.name);
    Host.Advance(0.15f);
    Assert.Equal("dude_run_0", sprite.sprite.name);
    if (pose == "die") {
      animator.Die();
    } else {
      animator.Win();
    }
    // Calling Run and Slow after Die or Win is expected not to replace the final pose sprite.
    animator.Run();
    animator.Slow();
    Host.Advance(0.125f);
    Assert.Equal("dude_" + pose + "_0", sprite.sprite.name);
  }

  [Fact]
  public void BrakeSlowsThenFast() {
    var propeller = Add<DudePropeller>();
    var dolly = Add<CameraDolly>("CameraDolly");
    var camera = dolly.Camera = dolly.transform;
    dolly.SlowPosition = Vector3.up;
    var braker = Add<DudeBraker>();
    braker.DudePropeller = propeller;
    braker.BrakeSpeedModifier = new SpeedModifier { StartingSpeed = 2, TargetSpeed = 10, AccelerationTime = 1 };
    Host.Frame();
    Events.instance.Raise(new BrakeEvent());
    Host.Advance(0.5f);
    // The ramp goes from 2 to 10 over 1 s, so at 0.5 s speed is 2 + (10 − 2) × 0.5 = 6, checked to
    // 3 decimals.
    Assert.Equal(6, propeller.CurrentSpeed, 3);
    // While braking, the camera sits at SlowPosition. After the ramp ends at 1.05 s, speed is 10
    // and the camera returns to zero.
    Assert.Equal(Vector3.up, camera.localPosition);
    Host.Advance(0.55f);
    Assert.Equal(10, propeller.CurrentSpeed);
    Assert.Equal(Vector3.zero, camera.localPosition);
  }
}
