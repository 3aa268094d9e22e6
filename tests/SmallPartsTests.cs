/*
 * Checks small standalone behaviours: cube activation with material and tint changes, a
 * conditional action choosing between disable and destroy, a repeating tutorial message, a
 * rigidbody's starting velocity, and an instructions label fading in and out. Each test wires its
 * components by hand and moves time forward with Host.
 */
using UnityEngine;
using Xunit;

public class SmallPartsTests : EngineTest {
  [Fact]
  public void CubeTakesMaterialAndColorTintsOnlyItsOwnInstance() {
    var cube = Add<CubeActivator>();
    var renderers = new[] { cube.gameObject.AddComponent<Renderer>() };
    cube.MaterialChanger = cube.gameObject.AddComponent<MaterialChanger>();
    cube.MaterialChanger.Renderers = renderers;
    var material = new Material("m");
    cube.Deactivate();
    Assert.False(cube.gameObject.activeSelf);
    cube.Activate(material);
    Assert.True(cube.gameObject.activeSelf);
    Assert.Same(material, renderers[0].sharedMaterial);
    cube.gameObject.AddComponent<ColorChanger>().Renderers = renderers;
    // SendMessage calls ChangeColor on every component of the cube's object that defines it.
    cube.SendMessage("ChangeColor", Color.clear);
    // Reading Renderer.material gives the renderer its own instance. Only that instance is tinted,
    // and the shared material keeps white.
    Assert.Equal(Color.clear, renderers[0].material.GetColor("_TintColor"));
    Assert.Equal(Color.white, material.GetColor("_TintColor"));
  }

  [Theory, InlineData(true), InlineData(false)]
  public void OverridesDisableElseDestroy(bool overrides) {
    GameOptions.GameRules.CurrentLevel.HasItemOverrides = overrides;
    var conditional = Add<HasItemOverridesConditionalAction>();
    var disable = conditional.gameObject.AddComponent<DisableObjectAction>();
    var destroy = conditional.gameObject.AddComponent<DestroyAction>();
    var disabled = disable.Target = new GameObject();
    var destroyed = destroy.Target = new GameObject();
    conditional.TrueAction = disable;
    conditional.FalseAction = destroy;
    conditional.Act();
    Assert.Equal(overrides, !disabled.activeSelf);
    // With overrides the disable action runs; otherwise the destroy action runs. Destroy only
    // takes effect after Host.Frame, so the target still exists at this point.
    Assert.True(destroyed);
    Host.Frame();
    Assert.Equal(overrides, (bool)destroyed);
    Assert.True(disabled);
  }

  [Fact]
  public void RepeatNextMessageTillDisabled() {
    var sequencer = Add<TutorialMessageSequencer>("TutorialMessageSequencer");
    var label = sequencer.Label = sequencer.gameObject.AddComponent<UILabel>();
    sequencer.Messages = new[] { "first", "second" };
    var repeat = Add<InfiniteRepeatAction>();
    repeat.target = repeat.gameObject.AddComponent<DisplayNextTutorialMessageAction>();
    // The first message appears immediately, and the next one follows after 0.25 s.
    repeat.Act();
    Assert.Equal("first", label.text);
    Host.Advance(0.25f);
    Assert.Equal("second", label.text);
    // Deactivating the repeat's object stops further messages, so the label never moves past
    // "second".
    repeat.gameObject.SetActive(false);
    Host.Advance(1);
    Assert.Equal("second", label.text);
  }

  [Fact]
  public void VelocityAddsPlayerSpeed() {
    // The propeller is created and run for a frame before the velocity component gets its first
    // frame.
    Add<DudePropeller>("DudePropeller").MaxSpeed = 10;
    Host.Frame();
    var velocity = Add<Rigidbody>().gameObject.AddComponent<InitialRigidbodyVelocity>();
    velocity.MinVelocity = velocity.MaxVelocity = new Vector3(1, 2, 3);
    Host.Frame();
    // MaxSpeed 10 is added only to z: 3 + 10 = 13.
    Assert.Equal(new Vector3(1, 2, 13), velocity.rigidbody.velocity);
  }

  [Fact]
  public void InstructionsFadeInOutThenGo() {
    var fader = Add<LabelFader>();
    fader.UILabel = fader.gameObject.AddComponent<UILabel>();
    fader.UILabel.alpha = 0;
    fader.gameObject.AddComponent<InstructionsDisplayer>().LabelFader = fader;
    // Alpha rises from 0 to 1 by 1.9 s and is back at 0 by 3.4 s. The object is destroyed by 4.1
    // s.
    Host.Advance(1.9f);
    Assert.Equal(1, fader.UILabel.alpha);
    Host.Advance(1.5f);
    Assert.Equal(0, fader.UILabel.alpha);
    Assert.True(fader);
    Host.Advance(0.7f);
    Assert.False(fader);
  }
}
